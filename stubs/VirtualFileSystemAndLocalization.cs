// Stand-in for ABP's Volo.Abp.VirtualFileSystem and Volo.Abp.Localization packages: the embedded
// files of the added assemblies, served at their paths, and string localizers read from a
// resource's en.json ({"culture": "en", "texts": {...}}) in those files.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// The culture name is ignored and any earlier entry is overwritten through the indexer,
        /// while ABP keeps the name as the resource's default culture.
        /// </summary>
        public LocalizationResource Add<TResource>(string defaultCultureName) =>
            this[typeof(TResource)] = new LocalizationResource();
    }

    public class LocalizationResource
    {
        public string VirtualPath { get; private set; }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualPath = virtualPath;
            return this;
        }
    }

    public class JsonStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly AbpLocalizationOptions _options;
        private readonly AbpVirtualFileSystemOptions _fileSystemOptions;
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public JsonStringLocalizerFactory(IOptions<AbpLocalizationOptions> options,
            IOptions<AbpVirtualFileSystemOptions> fileSystemOptions)
        {
            _options = options.Value;
            _fileSystemOptions = fileSystemOptions.Value;
        }

        public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, type =>
        {
            var texts = new Dictionary<string, string>();
            if (_options.Resources.TryGetValue(type, out var resource))
            {
                // Only en.json is read, whatever the current culture, unlike ABP, whose virtual
                // JSON source reads every culture file under the path.
                var file = new CompositeFileProvider(_fileSystemOptions.FileSets)
                    .GetFileInfo(resource.VirtualPath + "/en.json");
                using var stream = file.CreateReadStream();
                texts = JsonDocument.Parse(stream).RootElement.GetProperty("texts").EnumerateObject()
                    .ToDictionary(text => text.Name, text => text.Value.GetString());
            }
            return new JsonStringLocalizer(texts);
        });

        public IStringLocalizer Create(string baseName, string location) =>
            new JsonStringLocalizer(new Dictionary<string, string>());
    }

    public class JsonStringLocalizer : IStringLocalizer
    {
        private readonly Dictionary<string, string> _texts;

        public JsonStringLocalizer(Dictionary<string, string> texts)
        {
            _texts = texts;
        }

        public LocalizedString this[string name] =>
            new(name, _texts.GetValueOrDefault(name, name), !_texts.ContainsKey(name));

        public LocalizedString this[string name, params object[] arguments] =>
            new(name, string.Format(this[name].Value, arguments), !_texts.ContainsKey(name));

        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
            _texts.Select(text => new LocalizedString(text.Key, text.Value));
    }
}
