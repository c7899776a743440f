namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Resources {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um membro, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FertilRecurso {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FertilRecurso() {
        }
        
        /// <summary>
        ///   Obtém o cache de instância de ResourceManager usado por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Resources.Fertil" +
                            "Recurso", typeof(FertilRecurso).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] file_import {
            get {
                object obj = ResourceManager.GetObject("file_import", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgAjustes {
            get {
                object obj = ResourceManager.GetObject("imgAjustes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgAlarmes {
            get {
                object obj = ResourceManager.GetObject("imgAlarmes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgCalibracao {
            get {
                object obj = ResourceManager.GetObject("imgCalibracao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgCalibrar {
            get {
                object obj = ResourceManager.GetObject("imgCalibrar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgConfiguracao {
            get {
                object obj = ResourceManager.GetObject("imgConfiguracao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgConfiguracaoGps {
            get {
                object obj = ResourceManager.GetObject("imgConfiguracaoGps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgDados {
            get {
                object obj = ResourceManager.GetObject("imgDados", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgDose {
            get {
                object obj = ResourceManager.GetObject("imgDose", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgGPS {
            get {
                object obj = ResourceManager.GetObject("imgGPS", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgInformacao {
            get {
                object obj = ResourceManager.GetObject("imgInformacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgMapa {
            get {
                object obj = ResourceManager.GetObject("imgMapa", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgMotor {
            get {
                object obj = ResourceManager.GetObject("imgMotor", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgNavegacao {
            get {
                object obj = ResourceManager.GetObject("imgNavegacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgRelatorio {
            get {
                object obj = ResourceManager.GetObject("imgRelatorio", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgRPM {
            get {
                object obj = ResourceManager.GetObject("imgRPM", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgSistema {
            get {
                object obj = ResourceManager.GetObject("imgSistema", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgStatus {
            get {
                object obj = ResourceManager.GetObject("imgStatus", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgTabela {
            get {
                object obj = ResourceManager.GetObject("imgTabela", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgTanque {
            get {
                object obj = ResourceManager.GetObject("imgTanque", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgVeiculo {
            get {
                object obj = ResourceManager.GetObject("imgVeiculo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Procura um recurso localizado do tipo System.Byte[].
        /// </summary>
        public static byte[] imgVoltar {
            get {
                object obj = ResourceManager.GetObject("imgVoltar", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
