/*
 * Turns remote SOAP operations into ordinary C# calls by way of the SoapHttpClientProtocol base
 * class. Each public method packs its arguments into an object array in parameter order and passes
 * it, with the operation name, to Invoke, BeginInvoke or EndInvoke, then casts the returned
 * objects back to typed results. Each operation has three members: a blocking call, a Begin method
 * that starts the same request and returns an IAsyncResult, and an End method that waits for that
 * request and unpacks the results. In the result array, index 0 holds the return value and later
 * slots hold out values in declaration order. The only shared state is what the base class keeps,
 * such as the Url set in the constructor, and most operations send a userId and a checkString with
 * every request.
 */
namespace NetEngine.WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using model;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them, and
    /// DesignerCategory keeps design tools in code view. WebServiceBinding names the binding and
    /// the XML namespace for the operations; the Request and ResponseNamespace on each method
    /// attribute repeat that namespace, so all operations share one binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://www.solvanor.com/webservices/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Sets only the endpoint. Each call made through this instance posts to Url, so a caller
        /// that needs another server assigns Url after construction and before the first request.
        /// Timeout, Credentials, Proxy and the other transport settings keep the base class
        /// defaults, and Timeout applies to each blocking call below.
        /// </summary>
        public Service() {
            this.Url = "http://localhost/TransServer/Service/Service.asmx";
        }

        /// <summary>
        /// Document/literal wrapped: the request body is one element named after the operation, in
        /// the request namespace, with one child per parameter named after that parameter. Renaming
        /// userName or password therefore changes the XML the server receives. The first attribute
        /// argument is the SOAPAction value sent with the POST.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/CheckUser", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckUser(string userName, string password) {
            // Invoke finds this method's metadata by the name string, so the string must equal the
            // C# method name. Serialization matches the array to the parameter list by position,
            // so the order must follow the declaration. Invoke blocks until the response arrives,
            // and throws SoapException on a server fault or WebException on a transport failure,
            // so nothing is returned on failure.
            object[] results = this.Invoke("CheckUser", new object[] {
                        userName,
                        password});
            // The response wrapper's first child is the return value. A string cast passes null
            // through unchanged, so a nil or missing element reaches the caller as null, not as an
            // empty string.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Starts the same CheckUser request without blocking. If callback is not null, it runs
        /// when the response or a failure arrives, and asyncState comes back through
        /// IAsyncResult.AsyncState. The wire format comes from the synchronous CheckUser's
        /// attribute, which is found through the name string.
        /// </summary>
        public System.IAsyncResult BeginCheckUser(string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Nothing is read here, and a failure is not thrown here either; it is held until
            // EndCheckUser is called with the returned IAsyncResult.
            return this.BeginInvoke("CheckUser", new object[] {
                        userName,
                        password}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by BeginCheckUser on this same instance.
        /// EndInvoke blocks while the call is still running and rethrows any fault or transport
        /// error from it.
        /// </summary>
        public string EndCheckUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Reads the same slot as the blocking CheckUser, so both forms give the same value for
            // the same response.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Takes no arguments, so the request wrapper is empty. Like CheckUser, it sends neither
        /// userId nor checkString, so it can be called before any user details are known.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/IsServiceReady", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsServiceReady() {
            // An empty array is passed, not null, because its length has to match the empty
            // parameter list.
            object[] results = this.Invoke("IsServiceReady", new object[0]);
            // The cast unboxes results[0] to bool. If that slot were null, the cast would throw
            // NullReferenceException rather than yield false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of IsServiceReady. Only the callback and the state object are added,
        /// because there is nothing else to send.
        /// </summary>
        public System.IAsyncResult BeginIsServiceReady(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsServiceReady", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Blocks until the matching BeginIsServiceReady request has finished, then unboxes the
        /// bool in the same way as the blocking call.
        /// </summary>
        public bool EndIsServiceReady(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends userId, key, value and checkString, in that order, as four child elements. The
        /// bool result is whatever the server returns, and this proxy passes it on without checking
        /// it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/SetSettingValue", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetSettingValue(int userId, string key, string value, string checkString) {
            // The int userId is boxed into the array and written as an XML integer. The three
            // strings go out as text, and a null string is written according to the serializer's
            // handling of nil.
            object[] results = this.Invoke("SetSettingValue", new object[] {
                        userId,
                        key,
                        value,
                        checkString});
            // Unboxes the server's answer. A missing value would throw here in the same way as in
            // IsServiceReady.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes the same four values as SetSettingValue, followed by the callback and state. The
        /// order in the array must match the synchronous method's parameter order.
        /// </summary>
        public System.IAsyncResult BeginSetSettingValue(int userId, string key, string value, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSettingValue", new object[] {
                        userId,
                        key,
                        value,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// The IAsyncResult must come from BeginSetSettingValue. Passing one from another operation
        /// would make EndInvoke unpack the wrong response shape.
        /// </summary>
        public bool EndSetSettingValue(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends userId, key and checkString, which is SetSettingValue's argument list without the
        /// value, and returns the string found at index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetSettingValue", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSettingValue(int userId, string key, string checkString) {
            // Three inputs, with no out parameter, so the response carries a single value.
            object[] results = this.Invoke("GetSettingValue", new object[] {
                        userId,
                        key,
                        checkString});
            // A null result reaches the caller unchanged, so callers have to tell null apart from
            // an empty string themselves.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetSettingValue, carrying the same three values in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetSettingValue(int userId, string key, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSettingValue", new object[] {
                        userId,
                        key,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Unpacks the string result of a finished GetSettingValue request, or rethrows its error.
        /// </summary>
        public string EndGetSettingValue(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns an array of the model type Domain. XmlSerializer builds it from the repeated
        /// child elements of the response, and the element type comes from the declared return
        /// type, not from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAllDomain", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Domain[] GetAllDomain(int userId, string checkString) {
            // Only userId and checkString are sent. GetAllLanguage, GetAllSpeech and
            // GetAllLanguageInfo send the same two values.
            object[] results = this.Invoke("GetAllDomain", new object[] {
                        userId,
                        checkString});
            // The cast does not turn null into an empty array: an empty list element can give a
            // zero-length array, while an absent one can give null.
            return ((Domain[])(results[0]));
        }

        /// <summary>
        /// Starts GetAllDomain without blocking. The array is built only when EndGetAllDomain runs.
        /// </summary>
        public System.IAsyncResult BeginGetAllDomain(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllDomain", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Returns the same Domain[] shape as the blocking call, including the null and empty
        /// cases.
        /// </summary>
        public Domain[] EndGetAllDomain(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Domain[])(results[0]));
        }

        /// <summary>
        /// Same request shape as GetAllDomain, but the response is deserialized as the model type
        /// Language.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAllLanguage", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Language[] GetAllLanguage(int userId, string checkString) {
            // userId and checkString are in the same order as in every other two-argument lookup
            // here.
            object[] results = this.Invoke("GetAllLanguage", new object[] {
                        userId,
                        checkString});
            // A Language[] cast. A null or a zero-length array is possible, as described for
            // GetAllDomain.
            return ((Language[])(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetAllLanguage.
        /// </summary>
        public System.IAsyncResult BeginGetAllLanguage(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllLanguage", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any failure of the GetAllLanguage request before the cast runs.
        /// </summary>
        public Language[] EndGetAllLanguage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Language[])(results[0]));
        }

        /// <summary>
        /// Same request shape again, with the results read as Speech objects from the model
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAllSpeech", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Speech[] GetAllSpeech(int userId, string checkString) {
            // Two inputs, no out values.
            object[] results = this.Invoke("GetAllSpeech", new object[] {
                        userId,
                        checkString});
            // The Speech[] cast relies on the declared return type, which drives deserialization.
            return ((Speech[])(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetAllSpeech.
        /// </summary>
        public System.IAsyncResult BeginGetAllSpeech(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllSpeech", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetAllSpeech call and returns its array.
        /// </summary>
        public Speech[] EndGetAllSpeech(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Speech[])(results[0]));
        }

        /// <summary>
        /// Returns LanguageInfo model objects. It is a separate operation from GetAllLanguage and
        /// has its own element type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAllLanguageInfo", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LanguageInfo[] GetAllLanguageInfo(int userId, string checkString) {
            // Same two inputs as the other list lookups.
            object[] results = this.Invoke("GetAllLanguageInfo", new object[] {
                        userId,
                        checkString});
            // The LanguageInfo[] cast follows the same null and empty rules as the other arrays.
            return ((LanguageInfo[])(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetAllLanguageInfo.
        /// </summary>
        public System.IAsyncResult BeginGetAllLanguageInfo(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllLanguageInfo", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Unpacks the LanguageInfo array of a finished request.
        /// </summary>
        public LanguageInfo[] EndGetAllLanguageInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LanguageInfo[])(results[0]));
        }

        /// <summary>
        /// Login, Bump and Logout share one signature of userId, varInt, varString and checkString,
        /// and each returns an int from index 0. The proxy gives these ints no meaning; the server
        /// chooses them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/Login", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Login(int userId, int varInt, string varString, string checkString) {
            // The four values are sent in declaration order. varInt is boxed, and varString may be
            // null.
            object[] results = this.Invoke("Login", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString});
            // Unboxes the int result. A missing value would throw instead of reading as zero.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of Login, with the same four values in the same order.
        /// </summary>
        public System.IAsyncResult BeginLogin(int userId, int varInt, string varString, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginLogin call. Faults from the server surface here, not in BeginLogin.
        /// </summary>
        public int EndLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same parameters and return type as Login, but under its own SOAPAction and wrapper
        /// element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/Bump", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Bump(int userId, int varInt, string varString, string checkString) {
            // Only the operation name string separates this request from Login's and Logout's on
            // the wire.
            object[] results = this.Invoke("Bump", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString});
            // The int result comes straight from the response.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of Bump.
        /// </summary>
        public System.IAsyncResult BeginBump(int userId, int varInt, string varString, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Bump", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginBump call.
        /// </summary>
        public int EndBump(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Third operation with the Login signature, sent under the Logout action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/Logout", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Logout(int userId, int varInt, string varString, string checkString) {
            // Same four values, same order.
            object[] results = this.Invoke("Logout", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString});
            // Unboxes the int returned by the server.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of Logout.
        /// </summary>
        public System.IAsyncResult BeginLogout(int userId, int varInt, string varString, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Logout", new object[] {
                        userId,
                        varInt,
                        varString,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginLogout call.
        /// </summary>
        public int EndLogout(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends a Message model object between userId and checkString. XmlSerializer writes its
        /// public fields and properties as child elements, so changing those members changes the
        /// XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/SendMessage", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendMessage(int userId, Message msg, string checkString) {
            // msg is placed in the middle slot because it is the second declared parameter.
            object[] results = this.Invoke("SendMessage", new object[] {
                        userId,
                        msg,
                        checkString});
            // The int result is returned as sent by the server.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of SendMessage. msg is serialized when the request is built, so later
        /// changes to the object are not sent.
        /// </summary>
        public System.IAsyncResult BeginSendMessage(int userId, Message msg, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendMessage", new object[] {
                        userId,
                        msg,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginSendMessage call.
        /// </summary>
        public int EndSendMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Has an out parameter, which is not part of the request array: only the five inputs are
        /// sent. The server fills rLastDate in the response, after the Message array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetMessage", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Message[] GetMessage(int userId, string user, int msgType, long lastDate, string checkString, out long rLastDate) {
            // Five inputs in declaration order: userId, user, msgType, lastDate as a long, and
            // checkString.
            object[] results = this.Invoke("GetMessage", new object[] {
                        userId,
                        user,
                        msgType,
                        lastDate,
                        checkString});
            // Out values follow the return value in declaration order. With one out parameter,
            // rLastDate is at index 1. The long cast unboxes and would throw if that slot were
            // null.
            rLastDate = ((long)(results[1]));
            // The Message array at index 0 follows the same null and empty rules as the other
            // array results.
            return ((Message[])(results[0]));
        }

        /// <summary>
        /// Has no out parameter because nothing is known until the response arrives; EndGetMessage
        /// supplies rLastDate instead.
        /// </summary>
        public System.IAsyncResult BeginGetMessage(int userId, string user, int msgType, long lastDate, string checkString, System.AsyncCallback callback, object asyncState) {
            // The same five inputs as GetMessage, so both forms send identical requests.
            return this.BeginInvoke("GetMessage", new object[] {
                        userId,
                        user,
                        msgType,
                        lastDate,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Reads the same two slots as the blocking GetMessage: index 1 into rLastDate, then index
        /// 0 as the return value.
        /// </summary>
        public Message[] EndGetMessage(System.IAsyncResult asyncResult, out long rLastDate) {
            object[] results = this.EndInvoke(asyncResult);
            rLastDate = ((long)(results[1]));
            return ((Message[])(results[0]));
        }

        /// <summary>
        /// The parameter type TransFile is the model type. In a type position, C# searches only
        /// nested types and namespaces, not methods, so the TransFile operation below does not hide
        /// it; in an expression, the simple name would mean that method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/InitTransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InitTransFile(int userId, TransFile transFile, string checkString) {
            // The TransFile object is serialized from its public members, as Message is in
            // SendMessage.
            object[] results = this.Invoke("InitTransFile", new object[] {
                        userId,
                        transFile,
                        checkString});
            // Returns the string found at index 0.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of InitTransFile, with the same three values.
        /// </summary>
        public System.IAsyncResult BeginInitTransFile(int userId, TransFile transFile, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitTransFile", new object[] {
                        userId,
                        transFile,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginInitTransFile call and returns its string.
        /// </summary>
        public string EndInitTransFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends one block of bytes with posBegin and len beside it. The XmlElement DataType
        /// setting makes data travel as base64 text, so 3000 bytes become 4000 characters. The
        /// proxy does not compare len with data.Length; both go out as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/TransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TransFile(int userId, string fileName, int posBegin, int len, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, string checkString) {
            // Six inputs in order. The byte array is encoded only when this array is serialized.
            object[] results = this.Invoke("TransFile", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        data,
                        checkString});
            // Returns the int found at index 0.
            return ((int)(results[0]));
        }

        /// <summary>
        /// data has no XmlElement attribute here, but it is still sent as base64, because the
        /// request is built from the synchronous TransFile's metadata, which is found through the
        /// name string.
        /// </summary>
        public System.IAsyncResult BeginTransFile(int userId, string fileName, int posBegin, int len, byte[] data, string checkString, System.AsyncCallback callback, object asyncState) {
            // The six values must stay in the synchronous method's order for that metadata to line
            // them up.
            return this.BeginInvoke("TransFile", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        data,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginTransFile call.
        /// </summary>
        public int EndTransFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends userId, fileName and checkString and returns an int. The proxy checks none of
        /// these values before sending them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/CancelTransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CancelTransFile(int userId, string fileName, string checkString) {
            // Three inputs, no out values.
            object[] results = this.Invoke("CancelTransFile", new object[] {
                        userId,
                        fileName,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of CancelTransFile.
        /// </summary>
        public System.IAsyncResult BeginCancelTransFile(int userId, string fileName, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelTransFile", new object[] {
                        userId,
                        fileName,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginCancelTransFile call.
        /// </summary>
        public int EndCancelTransFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same shape as GetMessage, with fileType in place of msgType: five inputs go out, and
        /// rLastDate comes back at index 1 beside a TransFile array at index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetUserTransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransFile[] GetUserTransFile(int userId, string user, int fileType, long lastDate, string checkString, out long rLastDate) {
            // The out parameter rLastDate is left out of the request array; only the five declared
            // inputs are listed.
            object[] results = this.Invoke("GetUserTransFile", new object[] {
                        userId,
                        user,
                        fileType,
                        lastDate,
                        checkString});
            // Unboxes the second response value into rLastDate before the array is returned.
            rLastDate = ((long)(results[1]));
            // TransFile[] here is the model array type, resolved as described at InitTransFile.
            return ((TransFile[])(results[0]));
        }

        /// <summary>
        /// No out parameter in the Begin form; EndGetUserTransFile yields rLastDate.
        /// </summary>
        public System.IAsyncResult BeginGetUserTransFile(int userId, string user, int fileType, long lastDate, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserTransFile", new object[] {
                        userId,
                        user,
                        fileType,
                        lastDate,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Fills rLastDate from index 1 and returns the array from index 0, as the blocking form
        /// does.
        /// </summary>
        public TransFile[] EndGetUserTransFile(System.IAsyncResult asyncResult, out long rLastDate) {
            object[] results = this.EndInvoke(asyncResult);
            rLastDate = ((long)(results[1]));
            return ((TransFile[])(results[0]));
        }

        /// <summary>
        /// Reads a block by position: posBegin and len go out, and the bytes come back as the out
        /// value data. The XmlElement attribute on data makes the serializer read that response
        /// element as base64 and decode it into raw bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetFileData", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFileData(int userId, string fileName, int posBegin, int len, string checkString, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] data) {
            // Five inputs. data is out only, so it is not sent.
            object[] results = this.Invoke("GetFileData", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        checkString});
            // data is read before the return value, but both come from the same completed
            // response, so this order changes nothing.
            data = ((byte[])(results[1]));
            // The int at index 0 is returned separately from the bytes. The proxy does not relate
            // it to data.Length.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetFileData, with no data parameter until EndGetFileData.
        /// </summary>
        public System.IAsyncResult BeginGetFileData(int userId, string fileName, int posBegin, int len, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFileData", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Decoding of the base64 block happens before this point, so data is a plain byte array.
        /// </summary>
        public int EndGetFileData(System.IAsyncResult asyncResult, out byte[] data) {
            object[] results = this.EndInvoke(asyncResult);
            data = ((byte[])(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends userId, fileName and checkString. It is a normal blocking Invoke, so the base
        /// class Timeout bounds how long it can wait for the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/WaitTransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WaitTransFile(int userId, string fileName, string checkString) {
            // Three inputs, no out values.
            object[] results = this.Invoke("WaitTransFile", new object[] {
                        userId,
                        fileName,
                        checkString});
            // Unboxes the int answer.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of WaitTransFile. It lets a caller avoid blocking a thread for the
        /// whole request.
        /// </summary>
        public System.IAsyncResult BeginWaitTransFile(int userId, string fileName, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WaitTransFile", new object[] {
                        userId,
                        fileName,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginWaitTransFile call.
        /// </summary>
        public int EndWaitTransFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same three-argument shape as CancelTransFile and WaitTransFile, under the
        /// AnswerTransFile action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/AnswerTransFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AnswerTransFile(int userId, string fileName, string checkString) {
            // Values in declaration order.
            object[] results = this.Invoke("AnswerTransFile", new object[] {
                        userId,
                        fileName,
                        checkString});
            // Returns the int found at index 0.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of AnswerTransFile.
        /// </summary>
        public System.IAsyncResult BeginAnswerTransFile(int userId, string fileName, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnswerTransFile", new object[] {
                        userId,
                        fileName,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginAnswerTransFile call.
        /// </summary>
        public int EndAnswerTransFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Returns an int from the server. The proxy applies this value nowhere; TransFile sends
        /// whatever data it is given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetMaxTransFileSize", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxTransFileSize(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("GetMaxTransFileSize", new object[] {
                        userId,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetMaxTransFileSize.
        /// </summary>
        public System.IAsyncResult BeginGetMaxTransFileSize(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMaxTransFileSize", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetMaxTransFileSize call.
        /// </summary>
        public int EndGetMaxTransFileSize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Returns an int read from index 0. Any meaning of the value is left to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAppVerType", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAppVerType(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("GetAppVerType", new object[] {
                        userId,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetAppVerType.
        /// </summary>
        public System.IAsyncResult BeginGetAppVerType(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppVerType", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetAppVerType call.
        /// </summary>
        public int EndGetAppVerType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Returns a single bool, unboxed like IsServiceReady's result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/IsNeedRecordLog", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsNeedRecordLog(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("IsNeedRecordLog", new object[] {
                        userId,
                        checkString});
            // A null slot would throw here rather than read as false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of IsNeedRecordLog.
        /// </summary>
        public System.IAsyncResult BeginIsNeedRecordLog(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsNeedRecordLog", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginIsNeedRecordLog call.
        /// </summary>
        public bool EndIsNeedRecordLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns a string, possibly null. It is a separate request from GetUserNoteText, so
        /// fetching both costs two round trips.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetUserNoteTitle", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserNoteTitle(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("GetUserNoteTitle", new object[] {
                        userId,
                        checkString});
            // Passes the string through as received.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetUserNoteTitle.
        /// </summary>
        public System.IAsyncResult BeginGetUserNoteTitle(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserNoteTitle", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetUserNoteTitle call.
        /// </summary>
        public string EndGetUserNoteTitle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Same request shape as GetUserNoteTitle, under its own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetUserNoteText", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserNoteText(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("GetUserNoteText", new object[] {
                        userId,
                        checkString});
            // Passes the string through as received.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetUserNoteText.
        /// </summary>
        public System.IAsyncResult BeginGetUserNoteText(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserNoteText", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetUserNoteText call.
        /// </summary>
        public string EndGetUserNoteText(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Takes userId and checkString. Compare GetClientAppVerCode, which takes AppType and
        /// varString instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetAppVerCode", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAppVerCode(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetAppVerCode", new object[] {
                        userId,
                        checkString});
            // Returns the string unchanged.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetAppVerCode.
        /// </summary>
        public System.IAsyncResult BeginGetAppVerCode(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppVerCode", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetAppVerCode call.
        /// </summary>
        public string EndGetAppVerCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// GetIsOnlyAsDict through GetIsEnableProjectManager are five operations that each send
        /// userId and checkString and return one bool. Each flag is a separate HTTP request, so
        /// reading all five takes five round trips.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsOnlyAsDict", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsOnlyAsDict(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetIsOnlyAsDict", new object[] {
                        userId,
                        checkString});
            // Unboxes the bool. It throws if the slot is null.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsOnlyAsDict.
        /// </summary>
        public System.IAsyncResult BeginGetIsOnlyAsDict(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsOnlyAsDict", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsOnlyAsDict call.
        /// </summary>
        public bool EndGetIsOnlyAsDict(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Second of the five bool flag operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsEnableTrans", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsEnableTrans(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetIsEnableTrans", new object[] {
                        userId,
                        checkString});
            // Unboxes the bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsEnableTrans.
        /// </summary>
        public System.IAsyncResult BeginGetIsEnableTrans(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsEnableTrans", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsEnableTrans call.
        /// </summary>
        public bool EndGetIsEnableTrans(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Third of the five bool flag operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsEnablePlugTrans", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsEnablePlugTrans(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetIsEnablePlugTrans", new object[] {
                        userId,
                        checkString});
            // Unboxes the bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsEnablePlugTrans.
        /// </summary>
        public System.IAsyncResult BeginGetIsEnablePlugTrans(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsEnablePlugTrans", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsEnablePlugTrans call.
        /// </summary>
        public bool EndGetIsEnablePlugTrans(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Fourth of the five bool flag operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsEnableIM", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsEnableIM(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetIsEnableIM", new object[] {
                        userId,
                        checkString});
            // Unboxes the bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsEnableIM.
        /// </summary>
        public System.IAsyncResult BeginGetIsEnableIM(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsEnableIM", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsEnableIM call.
        /// </summary>
        public bool EndGetIsEnableIM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Last of the five bool flag operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsEnableProjectManager", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsEnableProjectManager(int userId, string checkString) {
            // Two inputs.
            object[] results = this.Invoke("GetIsEnableProjectManager", new object[] {
                        userId,
                        checkString});
            // Unboxes the bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsEnableProjectManager.
        /// </summary>
        public System.IAsyncResult BeginGetIsEnableProjectManager(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsEnableProjectManager", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsEnableProjectManager call.
        /// </summary>
        public bool EndGetIsEnableProjectManager(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Sends only varString, without userId or checkString, so it can be called without user
        /// details.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetIsEnableOnlineUpdate", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIsEnableOnlineUpdate(string varString) {
            // A one-element array, since there is a single parameter.
            object[] results = this.Invoke("GetIsEnableOnlineUpdate", new object[] {
                        varString});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetIsEnableOnlineUpdate.
        /// </summary>
        public System.IAsyncResult BeginGetIsEnableOnlineUpdate(string varString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIsEnableOnlineUpdate", new object[] {
                        varString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetIsEnableOnlineUpdate call.
        /// </summary>
        public bool EndGetIsEnableOnlineUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The wrapper's child elements take the parameter names as written, so AppType stays
        /// capitalized on the wire. Renaming AppType or varString changes the element names the
        /// server sees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/GetClientAppVerCode", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetClientAppVerCode(string AppType, string varString) {
            // AppType first, then varString, in declaration order.
            object[] results = this.Invoke("GetClientAppVerCode", new object[] {
                        AppType,
                        varString});
            // Returns the string, possibly null.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of GetClientAppVerCode.
        /// </summary>
        public System.IAsyncResult BeginGetClientAppVerCode(string AppType, string varString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClientAppVerCode", new object[] {
                        AppType,
                        varString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginGetClientAppVerCode call.
        /// </summary>
        public string EndGetClientAppVerCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <summary>
        /// Sends a model TransFile, as InitTransFile does, but also returns an out int fileSize
        /// from index 1 beside the string at index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/UpdateInitGetFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateInitGetFile(int userId, TransFile transFile, string checkString, out int fileSize) {
            // fileSize is out only, so only three inputs are sent.
            object[] results = this.Invoke("UpdateInitGetFile", new object[] {
                        userId,
                        transFile,
                        checkString});
            // Unboxes the second response value. It throws if that slot is null.
            fileSize = ((int)(results[1]));
            // Returns the string from index 0.
            return ((string)(results[0]));
        }

        /// <summary>
        /// No fileSize here; EndUpdateInitGetFile supplies it.
        /// </summary>
        public System.IAsyncResult BeginUpdateInitGetFile(int userId, TransFile transFile, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInitGetFile", new object[] {
                        userId,
                        transFile,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Fills fileSize from index 1 and returns the string from index 0.
        /// </summary>
        public string EndUpdateInitGetFile(System.IAsyncResult asyncResult, out int fileSize) {
            object[] results = this.EndInvoke(asyncResult);
            fileSize = ((int)(results[1]));
            return ((string)(results[0]));
        }

        /// <summary>
        /// Same shape as GetFileData under a different operation name: posBegin and len go out, and
        /// decoded bytes come back in data at index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/UpdateGetFileData", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateGetFileData(int userId, string fileName, int posBegin, int len, string checkString, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] data) {
            // Five inputs. The out data is not sent.
            object[] results = this.Invoke("UpdateGetFileData", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        checkString});
            // The base64 element is decoded because of the XmlElement attribute on the out
            // parameter.
            data = ((byte[])(results[1]));
            // Returns the int from index 0. It is not tied to data.Length here.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of UpdateGetFileData. The bytes arrive through EndUpdateGetFileData.
        /// </summary>
        public System.IAsyncResult BeginUpdateGetFileData(int userId, string fileName, int posBegin, int len, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateGetFileData", new object[] {
                        userId,
                        fileName,
                        posBegin,
                        len,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Returns the decoded bytes through data and the int through the return value.
        /// </summary>
        public int EndUpdateGetFileData(System.IAsyncResult asyncResult, out byte[] data) {
            object[] results = this.EndInvoke(asyncResult);
            data = ((byte[])(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Same three-argument shape as CancelTransFile, under the UpdateCancelGetFile action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/UpdateCancelGetFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCancelGetFile(int userId, string fileName, string checkString) {
            // Three inputs in declaration order.
            object[] results = this.Invoke("UpdateCancelGetFile", new object[] {
                        userId,
                        fileName,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of UpdateCancelGetFile.
        /// </summary>
        public System.IAsyncResult BeginUpdateCancelGetFile(int userId, string fileName, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateCancelGetFile", new object[] {
                        userId,
                        fileName,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginUpdateCancelGetFile call.
        /// </summary>
        public int EndUpdateCancelGetFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends userId, fileName and checkString and returns an int, like UpdateCancelGetFile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/UpdateFinalGetFile", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateFinalGetFile(int userId, string fileName, string checkString) {
            // Three inputs in declaration order.
            object[] results = this.Invoke("UpdateFinalGetFile", new object[] {
                        userId,
                        fileName,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of UpdateFinalGetFile.
        /// </summary>
        public System.IAsyncResult BeginUpdateFinalGetFile(int userId, string fileName, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFinalGetFile", new object[] {
                        userId,
                        fileName,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginUpdateFinalGetFile call.
        /// </summary>
        public int EndUpdateFinalGetFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Separate from GetMaxTransFileSize, with its own action and result, though it sends the
        /// same two inputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.solvanor.com/webservices/UpdateGetMaxTransFileSize", RequestNamespace="http://www.solvanor.com/webservices/", ResponseNamespace="http://www.solvanor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateGetMaxTransFileSize(int userId, string checkString) {
            // Two inputs: userId and checkString.
            object[] results = this.Invoke("UpdateGetMaxTransFileSize", new object[] {
                        userId,
                        checkString});
            // Unboxes the int result.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of UpdateGetMaxTransFileSize.
        /// </summary>
        public System.IAsyncResult BeginUpdateGetMaxTransFileSize(int userId, string checkString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateGetMaxTransFileSize", new object[] {
                        userId,
                        checkString}, callback, asyncState);
        }

        /// <summary>
        /// Completes a BeginUpdateGetMaxTransFileSize call and returns its int, or rethrows the
        /// request's failure.
        /// </summary>
        public int EndUpdateGetMaxTransFileSize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
    }
}
