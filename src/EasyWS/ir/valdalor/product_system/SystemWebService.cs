namespace EasyWS.ir.valdalor.product_system
{
    /// <summary>
    /// Client of the maker's activation web service (a licence server). Its address is the
    /// setting EasyWS_ir_valdalor_product_system_SystemWebService.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "SystemWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class SystemWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public SystemWebService()
        {
            this.Url = global::EasyPassword.Properties.Settings.Default.EasyWS_ir_valdalor_product_system_SystemWebService;
        }

        /// <summary>
        /// Records the machine fingerprint data of an installation; true when the service accepted it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddSystem", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddSystem(string productId, string uniqueCode, string machineCode, string data)
        {
            object[] results = this.Invoke("AddSystem", new object[] { productId, uniqueCode, machineCode, data });
            return ((bool)(results[0]));
        }
    }
}
