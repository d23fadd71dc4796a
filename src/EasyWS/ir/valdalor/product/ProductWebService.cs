namespace EasyWS.ir.valdalor.product
{
    /// <summary>
    /// Client of the maker's product web service: the subscribers' comments (About.CommentListForm).
    /// Its address is the setting EasyWS_ir_valdalor_product_ProductWebService. A comment list is
    /// one row per comment, rows joined by Utils.SepRow and columns (name, date, comment, answer)
    /// by Utils.SepCol.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ProductWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class ProductWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public ProductWebService()
        {
            this.Url = global::EasyPassword.Properties.Settings.Default.EasyWS_ir_valdalor_product_ProductWebService;
        }

        /// <summary>
        /// Sends a comment on the product; true when the service accepted it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendComment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendComment(string productID, string name, string comment)
        {
            object[] results = this.Invoke("SendComment", new object[] { productID, name, comment });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Every comment on the product, newest first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComments", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetComments(string productID)
        {
            object[] results = this.Invoke("GetComments", new object[] { productID });
            return ((string)(results[0]));
        }

        /// <summary>
        /// The comments on the product whose name or text contains the given text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCommentsSearch", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCommentsSearch(string productID, string text)
        {
            object[] results = this.Invoke("GetCommentsSearch", new object[] { productID, text });
            return ((string)(results[0]));
        }
    }
}
