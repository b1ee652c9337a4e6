// Stand-in for ABP's UI packages (Volo.Abp.AspNetCore.Mvc.UI, .Bootstrap and .Widgets): the form
// attributes, the widget attribute, and the abp-dynamic-form tag helper that renders one field per
// property of a model by its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] StyleFiles { get; set; }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsAttribute : Attribute
    {
        public string ItemsListPropertyName { get; }

        public SelectItemsAttribute(string itemsListPropertyName)
        {
            ItemsListPropertyName = itemsListPropertyName;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }

    /// <summary>
    /// Renders a form with the antiforgery token and, for each property of the model: a hidden input
    /// ([HiddenInput]), a select filled from the page model's list named by [SelectItems], a select of
    /// an enum's names, a text area ([TextArea]), a date-time input, or else a text input; then the
    /// tag's own content.
    /// </summary>
    [HtmlTargetElement("abp-dynamic-form")]
    public class AbpDynamicFormTagHelper : TagHelper
    {
        private readonly IHtmlGenerator _generator;

        public AbpDynamicFormTagHelper(IHtmlGenerator generator)
        {
            _generator = generator;
        }

        [HtmlAttributeName("abp-model")]
        public ModelExpression Model { get; set; }

        [ViewContext]
        [HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "form";
            output.TagMode = TagMode.StartTagAndEndTag;
            if (!output.Attributes.ContainsName("method"))
            {
                output.Attributes.Add("method", "post");
            }
            output.Content.AppendHtml(_generator.GenerateAntiforgery(ViewContext));
            // Every property of the model gets a field here; ABP's tag helper also leaves out
            // properties marked with its DynamicFormIgnore attribute.
            foreach (var property in Model.ModelExplorer.Properties)
            {
                output.Content.AppendHtml(GenerateField(property, Model.Name + "." + property.Metadata.PropertyName));
            }
            output.Content.AppendHtml(await output.GetChildContentAsync());
        }

        private IHtmlContent GenerateField(ModelExplorer property, string expression)
        {
            var metadata = property.Metadata;
            if (metadata.TemplateHint == "HiddenInput")
            {
                return _generator.GenerateHidden(ViewContext, property, expression, property.Model, false, null);
            }
            var propertyInfo = metadata.ContainerType.GetProperty(metadata.PropertyName);
            var selectItems = propertyInfo.GetCustomAttribute<SelectItemsAttribute>();
            var textArea = propertyInfo.GetCustomAttribute<TextAreaAttribute>();
            var type = metadata.UnderlyingOrModelType;
            IHtmlContent input;
            if (selectItems != null)
            {
                var pageModel = ViewContext.ViewData.Model;
                var items = (IEnumerable<SelectListItem>)pageModel.GetType()
                    .GetProperty(selectItems.ItemsListPropertyName).GetValue(pageModel);
                input = _generator.GenerateSelect(ViewContext, property, null, expression, items, false, null);
            }
            else if (type.IsEnum)
            {
                var items = Enum.GetNames(type).Select(name => new SelectListItem(name, name));
                input = _generator.GenerateSelect(ViewContext, property, metadata.IsNullableValueType ? "" : null,
                    expression, items, false, null);
            }
            else if (textArea != null)
            {
                input = _generator.GenerateTextArea(ViewContext, property, expression, textArea.Rows, 0, null);
            }
            else if (type == typeof(DateTime))
            {
                input = _generator.GenerateTextBox(ViewContext, property, expression, property.Model,
                    "{0:yyyy-MM-ddTHH:mm}", new { type = "datetime-local" });
            }
            else
            {
                input = _generator.GenerateTextBox(ViewContext, property, expression, property.Model, null, null);
            }
            // Each field is a bare div holding a label and an input, unlike ABP, which builds its
            // fields through its own form tag helpers with Bootstrap classes.
            var field = new TagBuilder("div");
            field.InnerHtml.AppendHtml(_generator.GenerateLabel(ViewContext, property, expression, null, null))
                .AppendHtml(input);
            return field;
        }
    }
}
