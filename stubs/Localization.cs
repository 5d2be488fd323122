// Stand-in for Volo.Abp.Localization, its exception handling and Volo.Abp.Validation: keeps what is configured, serves no texts.

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute : Attribute
    {
        public string Name { get; }

        public LocalizationResourceNameAttribute(string name) => Name = name;
    }

    public class LocalizationResource
    {
        public string DefaultCultureName { get; set; }
        public List<Type> BaseResourceTypes { get; } = new();
        public string VirtualJsonPath { get; set; }

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }

        /// <summary>
        /// This stub only records the path, while ABP reads the JSON texts from the virtual file
        /// system.
        /// </summary>
        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualJsonPath = virtualPath;
            return this;
        }
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCultureName)
        {
            var resource = new LocalizationResource { DefaultCultureName = defaultCultureName };
            Add(typeof(TResource), resource);
            return resource;
        }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new();

        public void MapCodeNamespace(string codeNamespace, Type type) => ErrorCodeNamespaceMappings[codeNamespace] = type;
    }
}

namespace Volo.Abp.Validation
{
    public class AbpValidationModule : Volo.Abp.Modularity.AbpModule
    {
    }
}

namespace Volo.Abp.Validation.Localization
{
    public class AbpValidationResource
    {
    }
}
