// Stand-in for the form attributes of ABP's Bootstrap tag helpers (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap),
// a package no registry serves here. AbpInputTagHelper reads them.
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public enum AbpFormControlSize
    {
        Default,
        Small
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FormControlSizeAttribute : Attribute
    {
        public AbpFormControlSize Size { get; }

        public FormControlSizeAttribute(AbpFormControlSize size)
        {
            Size = size;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }

    /// <summary>
    /// Names the page model's property that holds the options of a drop-down.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsAttribute : Attribute
    {
        public string ItemsListPropertyName { get; }

        public SelectItemsAttribute(string itemsListPropertyName)
        {
            ItemsListPropertyName = itemsListPropertyName;
        }
    }
}
