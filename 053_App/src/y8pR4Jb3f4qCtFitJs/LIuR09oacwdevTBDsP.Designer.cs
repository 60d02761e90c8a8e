namespace y8pR4Jb3f4qCtFitJs
{
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipada para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o seu projeto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LIuR09oacwdevTBDsP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LIuR09oacwdevTBDsP() {
        }
        
        /// <summary>
        ///   Retorna uma instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("y8pR4Jb3f4qCtFitJs.LIuR09oacwdevTBDsP", typeof(LIuR09oacwdevTBDsP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Failed to determine OS Name!.
        /// </summary>
        internal static string FailedToDetermineOSName() {
            return ResourceManager.GetString("Failed_to_determine_OS_Name_", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Failed to determine QuaveNor Version! .
        /// </summary>
        internal static string FailedToDetermineSdkVersion() {
            return ResourceManager.GetString("Failed_to_determine_QuaveNor_Version_", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Language .
        /// </summary>
        internal static string Language() {
            return ResourceManager.GetString("Language", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Bit width .
        /// </summary>
        internal static string BitWidth() {
            return ResourceManager.GetString("Bit_width", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Physical memory info OS.TotalVisibleMemorySize
        ///.
        /// </summary>
        internal static string PhysicalMemoryInfoTotalVisibleMemorySize() {
            return ResourceManager.GetString("Physical_memory_info_OS_TotalVisibleMemorySize", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Totally phisical memory .
        /// </summary>
        internal static string TotalPhysicalMemory() {
            return ResourceManager.GetString("Totally_phisical_memory", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Available physical memory .
        /// </summary>
        internal static string AvailablePhysicalMemory() {
            return ResourceManager.GetString("Available_physical_memory", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Name of the current environment .
        /// </summary>
        internal static string NameOfTheCurrentEnvironment() {
            return ResourceManager.GetString("Name_of_the_current_environment", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Is a domain joined environment .
        /// </summary>
        internal static string IsDomainJoinedEnvironment() {
            return ResourceManager.GetString("Is_a_domain_joined_environment", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Domain membership .
        /// </summary>
        internal static string DomainMembership() {
            return ResourceManager.GetString("Domain_membership", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Celular instalado CdmaPhone .
        /// </summary>
        internal static string CellularInstalledCdmaPhone() {
            return ResourceManager.GetString("Celular_instalado_CdmaPhone", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Celular instalado GSMPhone .
        /// </summary>
        internal static string CellularInstalledGsmPhone() {
            return ResourceManager.GetString("Celular_instalado_GSMPhone", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Celular instalado NONE .
        /// </summary>
        internal static string CellularInstalledNone() {
            return ResourceManager.GetString("Celular_instalado_NONE", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Race condition Wait for SIM ready.
        /// </summary>
        internal static string RaceConditionWaitForSimReady() {
            return ResourceManager.GetString("Race_condition_Wait_for_SIM_ready", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado ABSENT .
        /// </summary>
        internal static string SimInstalledAbsent() {
            return ResourceManager.GetString("SIM_instalado_ABSENT", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado LOADED .
        /// </summary>
        internal static string SimInstalledLoaded() {
            return ResourceManager.GetString("SIM_instalado_LOADED", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado NETWORK_LOCKED .
        /// </summary>
        internal static string SimInstalledNetworkLocked() {
            return ResourceManager.GetString("SIM_instalado_NETWORK_LOCKED", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado NOT_READY .
        /// </summary>
        internal static string SimInstalledNotReady() {
            return ResourceManager.GetString("SIM_instalado_NOT_READY", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado PERM_DISABLED .
        /// </summary>
        internal static string SimInstalledPermDisabled() {
            return ResourceManager.GetString("SIM_instalado_PERM_DISABLED", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado PIN_REQUIRED .
        /// </summary>
        internal static string SimInstalledPinRequired() {
            return ResourceManager.GetString("SIM_instalado_PIN_REQUIRED", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado PUK_REQUIRED .
        /// </summary>
        internal static string SimInstalledPukRequired() {
            return ResourceManager.GetString("SIM_instalado_PUK_REQUIRED", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado READY .
        /// </summary>
        internal static string SimInstalledReady() {
            return ResourceManager.GetString("SIM_instalado_READY", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a SIM instalado SIM_IO_ERROR .
        /// </summary>
        internal static string SimInstalledSimIoError() {
            return ResourceManager.GetString("SIM_instalado_SIM_IO_ERROR", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Does have phisical GPS .
        /// </summary>
        internal static string DoesHavePhysicalGps() {
            return ResourceManager.GetString("Does_have_phisical_GPS", resourceCulture);
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Is removable media device .
        /// </summary>
        internal static string IsRemovableMediaDevice() {
            return ResourceManager.GetString("Is_removable_media_device", resourceCulture);
        }
    }
}
