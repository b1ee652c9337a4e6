/*
 * Starts the web host. The ABP modules register their services from MaterialManagementHostModule,
 * then are initialized on the built app before it serves requests.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.MaterialManagement.Host;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<MaterialManagementHostModule>();
var app = builder.Build();
await app.InitializeApplicationAsync();
await app.RunAsync();

public partial class Program;
