// Stand-in for ABP's <abp-input> tag helper (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap), a package no
// registry serves here. It renders one labelled form field for asp-for and honours [Display],
// [Required], [HiddenInput], [TextArea], [SelectItems] and [FormControlSize].
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [HtmlTargetElement("abp-input", TagStructure = TagStructure.WithoutEndTag)]
    public class AbpInputTagHelper : TagHelper
    {
        [HtmlAttributeName("asp-for")]
        public ModelExpression AspFor { get; set; }

        [ViewContext]
        [HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            var property = AspFor.Metadata.ContainerType.GetProperty(AspFor.Metadata.PropertyName);
            var name = AspFor.Name;
            var value = Encode(Convert.ToString(AspFor.Model));
            output.TagName = null;
            if (property.IsDefined(typeof(HiddenInputAttribute)))
            {
                output.Content.SetHtmlContent($"<input type=\"hidden\" name=\"{name}\" value=\"{value}\">");
                return;
            }

            var id = name.Replace('.', '_');
            var size = property.GetCustomAttribute<FormControlSizeAttribute>()?.Size == AbpFormControlSize.Small ? " form-control-sm" : "";
            var required = property.IsDefined(typeof(RequiredAttribute)) ? " required" : "";
            var attributes = $"id=\"{id}\" name=\"{name}\" class=\"form-control{size}\"{required}";
            string control;
            var selectItems = property.GetCustomAttribute<SelectItemsAttribute>();
            var textArea = property.GetCustomAttribute<TextAreaAttribute>();
            if (selectItems != null)
            {
                var model = ViewContext.ViewData.Model;
                var items = (IEnumerable<SelectListItem>)model.GetType().GetProperty(selectItems.ItemsListPropertyName).GetValue(model);
                var options = items.Select(item => Encode(item.Value) == value
                    ? $"<option value=\"{Encode(item.Value)}\" selected>{Encode(item.Text)}</option>"
                    : $"<option value=\"{Encode(item.Value)}\">{Encode(item.Text)}</option>");
                control = $"<select {attributes}>{string.Concat(options)}</select>";
            }
            else if (textArea != null)
            {
                control = $"<textarea {attributes} rows=\"{textArea.Rows}\">{value}</textarea>";
            }
            else
            {
                // In this stub every other property becomes a text input, while ABP's abp-input
                // picks the input type from the property's type, for example a checkbox for a
                // bool.
                control = $"<input type=\"text\" {attributes} value=\"{value}\">";
            }

            var label = Encode(AspFor.Metadata.GetDisplayName());
            output.Content.SetHtmlContent($"<div class=\"mb-3\"><label for=\"{id}\">{label}</label>{control}</div>");
        }

        private static string Encode(string text) => HtmlEncoder.Default.Encode(text ?? "");
    }
}
