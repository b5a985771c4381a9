namespace GenericTrackingSystem.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("GenericTrackingSystem.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string QuareRio_Version {
            get {
                return ResourceManager.GetString("QuareRio_Version", resourceCulture);
            }
        }
        
        internal static string Error_AutoPopulate {
            get {
                return ResourceManager.GetString("Error_AutoPopulate", resourceCulture);
            }
        }
        
        internal static string Error_EmptyExpected {
            get {
                return ResourceManager.GetString("Error_EmptyExpected", resourceCulture);
            }
        }
        
        internal static string Error_EmptyHook {
            get {
                return ResourceManager.GetString("Error_EmptyHook", resourceCulture);
            }
        }
        
        internal static string Error_GridDisplayOrderInvalid {
            get {
                return ResourceManager.GetString("Error_GridDisplayOrderInvalid", resourceCulture);
            }
        }
        
        internal static string Error_InvalidAction {
            get {
                return ResourceManager.GetString("Error_InvalidAction", resourceCulture);
            }
        }
        
        internal static string Error_InvalidDataset {
            get {
                return ResourceManager.GetString("Error_InvalidDataset", resourceCulture);
            }
        }
        
        internal static string Error_InvalidHook {
            get {
                return ResourceManager.GetString("Error_InvalidHook", resourceCulture);
            }
        }
        
        internal static string Error_InvalidParameter {
            get {
                return ResourceManager.GetString("Error_InvalidParameter", resourceCulture);
            }
        }
        
        internal static string Error_InvalidParameterHdrId {
            get {
                return ResourceManager.GetString("Error_InvalidParameterHdrId", resourceCulture);
            }
        }
        
        internal static string Error_LoopException {
            get {
                return ResourceManager.GetString("Error_LoopException", resourceCulture);
            }
        }
        
        internal static string Error_MissingReportFilters {
            get {
                return ResourceManager.GetString("Error_MissingReportFilters", resourceCulture);
            }
        }
        
        internal static string Error_NullOrEmpty {
            get {
                return ResourceManager.GetString("Error_NullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Error_NullValueFromQuery {
            get {
                return ResourceManager.GetString("Error_NullValueFromQuery", resourceCulture);
            }
        }
        
        internal static string Error_ParseTokenResults {
            get {
                return ResourceManager.GetString("Error_ParseTokenResults", resourceCulture);
            }
        }
        
        internal static string Error_PersonProfileNotFound {
            get {
                return ResourceManager.GetString("Error_PersonProfileNotFound", resourceCulture);
            }
        }
        
        internal static string Error_RequestReutrnsNull {
            get {
                return ResourceManager.GetString("Error_RequestReutrnsNull", resourceCulture);
            }
        }
        
        internal static string Error_RequiredKey {
            get {
                return ResourceManager.GetString("Error_RequiredKey", resourceCulture);
            }
        }
        
        internal static string Error_TableNameRequired {
            get {
                return ResourceManager.GetString("Error_TableNameRequired", resourceCulture);
            }
        }
        
        internal static string Error_UnableToRetrieveInfoFromToken {
            get {
                return ResourceManager.GetString("Error_UnableToRetrieveInfoFromToken", resourceCulture);
            }
        }
        
        internal static string Error_UserDeactivated {
            get {
                return ResourceManager.GetString("Error_UserDeactivated", resourceCulture);
            }
        }
        
        internal static string NoMappingToESADoneInCoreTrans {
            get {
                return ResourceManager.GetString("NoMappingToESADoneInCoreTrans", resourceCulture);
            }
        }
        
        internal static string ProjectDescription {
            get {
                return ResourceManager.GetString("ProjectDescription", resourceCulture);
            }
        }
        
        internal static string ProjectInitials {
            get {
                return ResourceManager.GetString("ProjectInitials", resourceCulture);
            }
        }

        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }

        internal static string SuccesfulUpdate {
            get {
                return ResourceManager.GetString("SuccesfulUpdate", resourceCulture);
            }
        }
        
        internal static string YearlyPeriodPropId {
            get {
                return ResourceManager.GetString("YearlyPeriodPropId", resourceCulture);
            }
        }
    }
}
