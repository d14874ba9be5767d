using System;

namespace ZalviTro.App.Annotations
{
    /// <summary>
    /// Indicates that the marked parameter, field, or property is assumed to be non-null.
    /// </summary>
    /// <example><code>
    /// [ItemNotNull]
    /// public List&lt;string&gt; Options { get; } = new List&lt;string&gt;();
    /// </code></example>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Method)]
    public sealed class ItemNotNullAttribute : Attribute
    {
        /// <summary>
        /// Carries no state, so only the attribute's presence on a target matters. The same holds
        /// for the other parameterless markers in this file.
        /// </summary>
        public ItemNotNullAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that the marked parameter, field, or property can be null.
    /// </summary>
    /// <example><code>
    /// [ItemCanBeNull]
    /// public List&lt;string&gt; Options { get; } = new List&lt;string&gt;();
    /// </code></example>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Method)]
    public sealed class ItemCanBeNullAttribute : Attribute
    {
        public ItemCanBeNullAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that the value of the marked element could be retrieved by some value provider.
    /// It could be a static property, field or method.
    /// Use optional constructor arguments to specify names of the provider and its type (optional).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true)]
    public sealed class ValueProviderAttribute : Attribute
    {
        /// <summary>
        /// NotNull here is only an annotation; the constructor stores name without checking it.
        /// </summary>
        public ValueProviderAttribute([NotNull] string name)
        {
            Name = name;
        }

        /// <summary>
        /// Get-only, so the name is fixed once the attribute is constructed.
        /// </summary>
        [NotNull] public string Name { get; }
    }

    /// <summary>
    /// Indicates that the integral value falls into the specified interval.
    /// It is allowed to specify multiple non-intersecting intervals.
    /// Values of interval boundaries are inclusive.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Method)]
    public sealed class NonNegativeValueAttribute : Attribute
    {
        public NonNegativeValueAttribute()
        {
        }
    }
    /// <summary>
    /// Indicates that the function argument should be a string literal and match the target method parameter name.
    /// Example: <c>void Foo(string param) { if (param == null) throw new ArgumentNullException("par"); }</c>.
    /// This attribute is intended for name checking in the
    /// <c>ArgumentNullException</c>, <c>ArgumentOutOfRangeException</c> and other constructors
    /// that have a string param for the parameter name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        /// <summary>
        /// Allowed only on parameters; it carries no data of its own.
        /// </summary>
        public InvokerParameterNameAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that the value of the marked type (or its derivatives) 
    /// cannot be compared using '==' or '!=' operators and <c>Equals()</c> 
    /// should be used instead. However, using '==' or '!=' for comparison 
    /// with <c>null</c> is always permitted.
    /// </summary>
    /// <example><code>
    /// [CannotApplyEqualityOperator]
    /// class NoEquality { }
    /// class UsesNoEquality {
    ///     void Test() {
    ///         var ca1 = new NoEquality();
    ///         var ca2 = new NoEquality();
    ///         if (ca1 != null) { } // OK
    ///         bool condition = ca1 == ca2; // Warning
    ///     }
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute
    {
        /// <summary>
        /// Limited to classes, interfaces and structs, so it cannot mark a member or a parameter.
        /// </summary>
        public CannotApplyEqualityOperatorAttribute()
        {
        }
    }

    /// <summary>
    /// When applied to a target attribute, specifies a requirement for any type marked
    /// with the target attribute to implement or inherit specific type or types.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent)] // Specify requirement
    /// public class ComponentAttribute : Attribute { }
    /// [Component] // ComponentAttribute requires implementing IComponent interface
    /// public class MyComponent : IComponent { }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// The class is applied to itself with typeof(Attribute), so any type marked with it must
        /// be an attribute. AllowMultiple lets one attribute require several base types.
        /// </summary>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            BaseType = baseType;
        }

        [NotNull] public Type BaseType { get; }
    }

    /// <summary>
    /// Indicates that IEnumerable, passed as parameter, is not enumerated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InstantHandleAttribute : Attribute
    {
        public InstantHandleAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that the return value of method invocation must be used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute
    {
        public PureAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that visual element should be localized. That means that string containing this element
    /// should be localized.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// A bare [LocalizationRequired] chains to true, so it means localization is required.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true)
        {
        }

        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        /// <summary>
        /// Get-only; only the constructors set it.
        /// </summary>
        public bool Required { get; }
    }

    /// <summary>
    /// Indicates that the implicitly used element is being a template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SourceTemplateAttribute : Attribute
    {
        public SourceTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// Holds one location format string. AllowMultiple lets an assembly, property or field carry
    /// several formats. The other location format attributes in this file share this shape and
    /// differ only in name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaViewLocationFormatAttribute([NotNull] string format)
        {
            // Stored as given; a null or empty format is not rejected here.
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// Same shape as the attribute above: one format string per use, several uses allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaPartialViewLocationFormatAttribute([NotNull] string format)
        {
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// Same shape as the attribute above: one format string per use, several uses allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
    {
        public AspMvcAreaMasterLocationFormatAttribute([NotNull] string format)
        {
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// Same shape as the attributes above, without the area part in its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute
    {
        public AspMvcViewLocationFormatAttribute([NotNull] string format)
        {
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// Same shape as the attributes above: one format string per use, several uses allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcPartialViewLocationFormatAttribute([NotNull] string format)
        {
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// Same shape as the attributes above: one format string per use, several uses allowed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field,
        AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute
    {
        public AspMvcMasterLocationFormatAttribute([NotNull] string format)
        {
            Format = format;
        }

        [NotNull] public string Format { get; }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter is an MVC controller. If applied to
    /// a method, the MVC controller name is calculated implicitly from the context. Use this attribute
    /// for custom wrappers similar to
    /// <c>System.Web.Mvc.Html.ChildActionExtensions.RenderAction(HtmlHelper, String, String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
        public AspMvcMasterAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter is an MVC model type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
        public AspMvcModelTypeAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
