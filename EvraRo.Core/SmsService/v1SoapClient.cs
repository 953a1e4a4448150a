/*
 * Sends requests to the SMS gateway's SOAP service and returns its answers. It covers sending one
 * message, one message to many recipients, or parallel arrays of messages, reading delivery
 * status, listing sent, latest and received messages, cancelling by message id, and reading
 * remaining credit, each by API key or by user name and password. Every operation has three
 * layers: an explicit interface member that hands a request message to the WCF channel, a
 * synchronous overload that builds the message from plain arguments and copies status and
 * statusmessage back through ref parameters, and an async overload that builds the same message
 * but returns the whole response. The EndpointConfiguration chosen at construction selects a SOAP
 * 1.1 or SOAP 1.2 binding, and both point at the same service address.
 */
namespace SmsService
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    public class v1SoapClient : System.ServiceModel.ClientBase<v1Soap>, v1Soap
    {

        /// <summary>
        /// Builds both the binding and the address from the enum value. The base-constructor
        /// arguments are evaluated before this body runs, so an undefined value such as
        /// (EndpointConfiguration)5 makes GetBindingForEndpoint throw InvalidOperationException and
        /// no client is created. On success the endpoint is named after the enum member, for
        /// example "v1Soap12".
        /// </summary>
        public v1SoapClient(EndpointConfiguration endpointConfiguration) :
                base(v1SoapClient.GetBindingForEndpoint(endpointConfiguration), v1SoapClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// Keeps the binding chosen by the enum value but replaces the built-in address with the
        /// given string, which becomes an EndpointAddress before the base constructor runs. Both
        /// bindings from GetBindingForEndpoint use HTTPS transport, so the address is expected to
        /// use the https scheme.
        /// </summary>
        public v1SoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) :
                base(v1SoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// Same as the string overload, but it takes an already built EndpointAddress, which can
        /// carry more than a URI, such as an identity or address headers.
        /// </summary>
        public v1SoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) :
                base(v1SoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// The only constructor that bypasses the enum. Binding and address come straight from the
        /// caller, GetBindingForEndpoint and GetEndpointAddress are never called, and Endpoint.Name
        /// is not assigned here.
        /// </summary>
        public v1SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendAdvanceResponse SmsService.v1Soap.SendAdvance(SendAdvanceRequest request)
        {
            return base.Channel.SendAdvance(request);
        }

        /// <summary>
        /// Sends one message to a single receptor string and passes encoding, unixdate,
        /// messagemode, fallbackurl and clientmessageid through unchanged. The long result is
        /// SendAdvanceResult from the response body. status and statusmessage go out with their
        /// current values and are then overwritten with the response's values. If the call throws,
        /// the two assignments after it never run, so the caller keeps its original values.
        /// </summary>
        public long SendAdvance(string apikey, string sender, string message, int encoding, string receptor, long unixdate, int messagemode, string fallbackurl, string clientmessageid, ref int status, ref string statusmessage)
        {
            // Each call builds a new request and a new body, so no values carry over from an
            // earlier call on the same client.
            SendAdvanceRequest inValue = new SendAdvanceRequest();
            inValue.Body = new SendAdvanceRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.encoding = encoding;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.messagemode = messagemode;
            inValue.Body.fallbackurl = fallbackurl;
            inValue.Body.clientmessageid = clientmessageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            // The cast sends the call through the explicit interface member above, the same path a
            // caller holding a v1Soap reference would take.
            SendAdvanceResponse retVal = ((SmsService.v1Soap)(this)).SendAdvance(inValue);
            // These values are copied back only after a response arrives. For example, a caller
            // that passes status 0 and a null statusmessage ends up holding whatever the response
            // body carried.
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SendAdvanceResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SendAdvanceResponse> SmsService.v1Soap.SendAdvanceAsync(SendAdvanceRequest request)
        {
            return base.Channel.SendAdvanceAsync(request);
        }

        /// <summary>
        /// Builds the same request as the synchronous SendAdvance, but status and statusmessage are
        /// plain inputs because async methods cannot take ref parameters. After awaiting, the
        /// caller reads status, statusmessage and SendAdvanceResult from the response's Body. The
        /// method is not marked async, so the channel's Task is returned directly.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendAdvanceResponse> SendAdvanceAsync(string apikey, string sender, string message, int encoding, string receptor, long unixdate, int messagemode, string fallbackurl, string clientmessageid, int status, string statusmessage)
        {
            SendAdvanceRequest inValue = new SendAdvanceRequest();
            inValue.Body = new SendAdvanceRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.encoding = encoding;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.messagemode = messagemode;
            inValue.Body.fallbackurl = fallbackurl;
            inValue.Body.clientmessageid = clientmessageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SendAdvanceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSimpleByApikeyResponse SmsService.v1Soap.SendSimpleByApikey(SendSimpleByApikeyRequest request)
        {
            // Passes the request message on unchanged; nothing at this layer checks the arguments.
            return base.Channel.SendSimpleByApikey(request);
        }

        /// <summary>
        /// Takes one sender and one message but an ArrayOfString of receptors, where SendAdvance
        /// takes a single receptor string. It authenticates by apikey and returns the ArrayOfLong
        /// from the response body. status and statusmessage follow the same send-then-overwrite
        /// round trip as SendAdvance.
        /// </summary>
        public ArrayOfLong SendSimpleByApikey(string apikey, string sender, string message, ArrayOfString receptor, long unixdate, int msgmode, ref int status, ref string statusmessage)
        {
            SendSimpleByApikeyRequest inValue = new SendSimpleByApikeyRequest();
            inValue.Body = new SendSimpleByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            // If this call throws, status and statusmessage keep the values the caller passed in.
            SendSimpleByApikeyResponse retVal = ((SmsService.v1Soap)(this)).SendSimpleByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SendSimpleByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SendSimpleByApikeyResponse> SmsService.v1Soap.SendSimpleByApikeyAsync(SendSimpleByApikeyRequest request)
        {
            return base.Channel.SendSimpleByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of SendSimpleByApikey. The Task yields SendSimpleByApikeyResponse, whose Body
        /// holds status, statusmessage and SendSimpleByApikeyResult, since none of them can be
        /// returned through parameters.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendSimpleByApikeyResponse> SendSimpleByApikeyAsync(string apikey, string sender, string message, ArrayOfString receptor, long unixdate, int msgmode, int status, string statusmessage)
        {
            SendSimpleByApikeyRequest inValue = new SendSimpleByApikeyRequest();
            inValue.Body = new SendSimpleByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SendSimpleByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSimpleByLoginInfoResponse SmsService.v1Soap.SendSimpleByLoginInfo(SendSimpleByLoginInfoRequest request)
        {
            return base.Channel.SendSimpleByLoginInfo(request);
        }

        /// <summary>
        /// Same request shape as SendSimpleByApikey, with userName and password in place of apikey.
        /// Both credentials are written into the message body on every call, and this class keeps
        /// no copy of them between calls.
        /// </summary>
        public ArrayOfLong SendSimpleByLoginInfo(string userName, string password, string sender, string message, ArrayOfString receptor, long unixdate, int msgmode, ref int status, ref string statusmessage)
        {
            SendSimpleByLoginInfoRequest inValue = new SendSimpleByLoginInfoRequest();
            inValue.Body = new SendSimpleByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SendSimpleByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).SendSimpleByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SendSimpleByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SendSimpleByLoginInfoResponse> SmsService.v1Soap.SendSimpleByLoginInfoAsync(SendSimpleByLoginInfoRequest request)
        {
            return base.Channel.SendSimpleByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async form of SendSimpleByLoginInfo; read the outcome from the response Body after
        /// awaiting.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendSimpleByLoginInfoResponse> SendSimpleByLoginInfoAsync(string userName, string password, string sender, string message, ArrayOfString receptor, long unixdate, int msgmode, int status, string statusmessage)
        {
            SendSimpleByLoginInfoRequest inValue = new SendSimpleByLoginInfoRequest();
            inValue.Body = new SendSimpleByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SendSimpleByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendArrayByLoginInfoResponse SmsService.v1Soap.SendArrayByLoginInfo(SendArrayByLoginInfoRequest request)
        {
            // Hands the array request to the channel; the per-item arrays are serialised as they
            // are.
            return base.Channel.SendArrayByLoginInfo(request);
        }

        /// <summary>
        /// sender, message and receptor are each an ArrayOfString and msgmode is an ArrayOfInt,
        /// while unixdate is one long for the whole request. The arrays are passed through as
        /// given, and their lengths are not compared here. The result is the ArrayOfLong from the
        /// response body.
        /// </summary>
        public ArrayOfLong SendArrayByLoginInfo(string userName, string password, ArrayOfString sender, ArrayOfString message, ArrayOfString receptor, long unixdate, ArrayOfInt msgmode, ref int status, ref string statusmessage)
        {
            SendArrayByLoginInfoRequest inValue = new SendArrayByLoginInfoRequest();
            inValue.Body = new SendArrayByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            // status and statusmessage are refreshed from this response only after it arrives.
            SendArrayByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).SendArrayByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SendArrayByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SendArrayByLoginInfoResponse> SmsService.v1Soap.SendArrayByLoginInfoAsync(SendArrayByLoginInfoRequest request)
        {
            return base.Channel.SendArrayByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async form of SendArrayByLoginInfo; the status and statusmessage passed here are only
        /// sent, never updated.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendArrayByLoginInfoResponse> SendArrayByLoginInfoAsync(string userName, string password, ArrayOfString sender, ArrayOfString message, ArrayOfString receptor, long unixdate, ArrayOfInt msgmode, int status, string statusmessage)
        {
            SendArrayByLoginInfoRequest inValue = new SendArrayByLoginInfoRequest();
            inValue.Body = new SendArrayByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SendArrayByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SendArrayByApikeyResponse SmsService.v1Soap.SendArrayByApikey(SendArrayByApikeyRequest request)
        {
            return base.Channel.SendArrayByApikey(request);
        }

        /// <summary>
        /// API-key counterpart of SendArrayByLoginInfo, taking the same parallel arrays and the
        /// same single unixdate, with apikey replacing userName and password.
        /// </summary>
        public ArrayOfLong SendArrayByApikey(string apikey, ArrayOfString sender, ArrayOfString message, ArrayOfString receptor, long unixdate, ArrayOfInt msgmode, ref int status, ref string statusmessage)
        {
            SendArrayByApikeyRequest inValue = new SendArrayByApikeyRequest();
            inValue.Body = new SendArrayByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SendArrayByApikeyResponse retVal = ((SmsService.v1Soap)(this)).SendArrayByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SendArrayByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SendArrayByApikeyResponse> SmsService.v1Soap.SendArrayByApikeyAsync(SendArrayByApikeyRequest request)
        {
            return base.Channel.SendArrayByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of SendArrayByApikey; the caller reads SendArrayByApikeyResult and status
        /// from the awaited response's Body.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendArrayByApikeyResponse> SendArrayByApikeyAsync(string apikey, ArrayOfString sender, ArrayOfString message, ArrayOfString receptor, long unixdate, ArrayOfInt msgmode, int status, string statusmessage)
        {
            SendArrayByApikeyRequest inValue = new SendArrayByApikeyRequest();
            inValue.Body = new SendArrayByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.sender = sender;
            inValue.Body.message = message;
            inValue.Body.receptor = receptor;
            inValue.Body.unixdate = unixdate;
            inValue.Body.msgmode = msgmode;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SendArrayByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatusByApikeyResponse SmsService.v1Soap.GetStatusByApikey(GetStatusByApikeyRequest request)
        {
            // Forwards the status query to the channel as a single SOAP call.
            return base.Channel.GetStatusByApikey(request);
        }

        /// <summary>
        /// Sends an ArrayOfLong of message ids, such as the ids returned by the send operations,
        /// and returns the ArrayOfInt from GetStatusByApikeyResult. status and statusmessage are
        /// copied back from the same response.
        /// </summary>
        public ArrayOfInt GetStatusByApikey(string apikey, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            GetStatusByApikeyRequest inValue = new GetStatusByApikeyRequest();
            inValue.Body = new GetStatusByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            GetStatusByApikeyResponse retVal = ((SmsService.v1Soap)(this)).GetStatusByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.GetStatusByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetStatusByApikeyResponse> SmsService.v1Soap.GetStatusByApikeyAsync(GetStatusByApikeyRequest request)
        {
            return base.Channel.GetStatusByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of GetStatusByApikey; nothing is copied back, so the status values live only
        /// in the awaited response.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetStatusByApikeyResponse> GetStatusByApikeyAsync(string apikey, ArrayOfLong messageid, int status, string statusmessage)
        {
            GetStatusByApikeyRequest inValue = new GetStatusByApikeyRequest();
            inValue.Body = new GetStatusByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).GetStatusByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatusByLoginInfoResponse SmsService.v1Soap.GetStatusByLoginInfo(GetStatusByLoginInfoRequest request)
        {
            return base.Channel.GetStatusByLoginInfo(request);
        }

        /// <summary>
        /// Login form of GetStatusByApikey. The body fields are named userName and password,
        /// matching the Send operations.
        /// </summary>
        public ArrayOfInt GetStatusByLoginInfo(string userName, string password, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            GetStatusByLoginInfoRequest inValue = new GetStatusByLoginInfoRequest();
            inValue.Body = new GetStatusByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            GetStatusByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).GetStatusByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.GetStatusByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetStatusByLoginInfoResponse> SmsService.v1Soap.GetStatusByLoginInfoAsync(GetStatusByLoginInfoRequest request)
        {
            return base.Channel.GetStatusByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form of the status query; the result and status come from the awaited
        /// response's Body.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetStatusByLoginInfoResponse> GetStatusByLoginInfoAsync(string userName, string password, ArrayOfLong messageid, int status, string statusmessage)
        {
            GetStatusByLoginInfoRequest inValue = new GetStatusByLoginInfoRequest();
            inValue.Body = new GetStatusByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).GetStatusByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectByApikeyResponse SmsService.v1Soap.SelectByApikey(SelectByApikeyRequest request)
        {
            return base.Channel.SelectByApikey(request);
        }

        /// <summary>
        /// Takes the same ArrayOfLong of ids as GetStatusByApikey, but returns the
        /// List&lt;ApiSelect&gt; deserialised from SelectByApikeyResult.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectByApikey(string apikey, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            SelectByApikeyRequest inValue = new SelectByApikeyRequest();
            inValue.Body = new SelectByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectByApikeyResponse retVal = ((SmsService.v1Soap)(this)).SelectByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectByApikeyResponse> SmsService.v1Soap.SelectByApikeyAsync(SelectByApikeyRequest request)
        {
            return base.Channel.SelectByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of SelectByApikey, returning the response message rather than the list.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectByApikeyResponse> SelectByApikeyAsync(string apikey, ArrayOfLong messageid, int status, string statusmessage)
        {
            SelectByApikeyRequest inValue = new SelectByApikeyRequest();
            inValue.Body = new SelectByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectByLoginInfoResponse SmsService.v1Soap.SelectByLoginInfo(SelectByLoginInfoRequest request)
        {
            return base.Channel.SelectByLoginInfo(request);
        }

        /// <summary>
        /// The parameter and body field here are username, not userName as in the Send, GetStatus
        /// and Cancel operations. Each assignment has to use the name that its own body type
        /// declares.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectByLoginInfo(string username, string password, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            SelectByLoginInfoRequest inValue = new SelectByLoginInfoRequest();
            inValue.Body = new SelectByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).SelectByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectByLoginInfoResponse> SmsService.v1Soap.SelectByLoginInfoAsync(SelectByLoginInfoRequest request)
        {
            return base.Channel.SelectByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async form of SelectByLoginInfo; the list is in the awaited response's
        /// Body.SelectByLoginInfoResult.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectByLoginInfoResponse> SelectByLoginInfoAsync(string username, string password, ArrayOfLong messageid, int status, string statusmessage)
        {
            SelectByLoginInfoRequest inValue = new SelectByLoginInfoRequest();
            inValue.Body = new SelectByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectoutboxByApikeyResponse SmsService.v1Soap.SelectoutboxByApikey(SelectoutboxByApikeyRequest request)
        {
            return base.Channel.SelectoutboxByApikey(request);
        }

        /// <summary>
        /// Selects by a time range instead of by ids. startUnixdate and endUnixdate are sent
        /// unchanged, and nothing here checks that start does not come after end. The result is a
        /// List&lt;ApiSelect&gt;.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectoutboxByApikey(string apikey, long startUnixdate, long endUnixdate, ref int status, ref string statusmessage)
        {
            SelectoutboxByApikeyRequest inValue = new SelectoutboxByApikeyRequest();
            inValue.Body = new SelectoutboxByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.startUnixdate = startUnixdate;
            inValue.Body.endUnixdate = endUnixdate;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectoutboxByApikeyResponse retVal = ((SmsService.v1Soap)(this)).SelectoutboxByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectoutboxByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectoutboxByApikeyResponse> SmsService.v1Soap.SelectoutboxByApikeyAsync(SelectoutboxByApikeyRequest request)
        {
            return base.Channel.SelectoutboxByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of SelectoutboxByApikey; the range values are sent exactly as given.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectoutboxByApikeyResponse> SelectoutboxByApikeyAsync(string apikey, long startUnixdate, long endUnixdate, int status, string statusmessage)
        {
            SelectoutboxByApikeyRequest inValue = new SelectoutboxByApikeyRequest();
            inValue.Body = new SelectoutboxByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.startUnixdate = startUnixdate;
            inValue.Body.endUnixdate = endUnixdate;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectoutboxByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectoutboxByLoginInfoResponse SmsService.v1Soap.SelectoutboxByLoginInfo(SelectoutboxByLoginInfoRequest request)
        {
            return base.Channel.SelectoutboxByLoginInfo(request);
        }

        /// <summary>
        /// Login form of SelectoutboxByApikey; it uses the lowercase username field, like the other
        /// Select operations.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectoutboxByLoginInfo(string username, string password, long startUnixdate, long endUnixdate, ref int status, ref string statusmessage)
        {
            SelectoutboxByLoginInfoRequest inValue = new SelectoutboxByLoginInfoRequest();
            inValue.Body = new SelectoutboxByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.startUnixdate = startUnixdate;
            inValue.Body.endUnixdate = endUnixdate;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectoutboxByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).SelectoutboxByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectoutboxByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectoutboxByLoginInfoResponse> SmsService.v1Soap.SelectoutboxByLoginInfoAsync(SelectoutboxByLoginInfoRequest request)
        {
            return base.Channel.SelectoutboxByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form of the outbox query.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectoutboxByLoginInfoResponse> SelectoutboxByLoginInfoAsync(string username, string password, long startUnixdate, long endUnixdate, int status, string statusmessage)
        {
            SelectoutboxByLoginInfoRequest inValue = new SelectoutboxByLoginInfoRequest();
            inValue.Body = new SelectoutboxByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.startUnixdate = startUnixdate;
            inValue.Body.endUnixdate = endUnixdate;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectoutboxByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectlatestByApikeyResponse SmsService.v1Soap.SelectlatestByApikey(SelectlatestByApikeyRequest request)
        {
            return base.Channel.SelectlatestByApikey(request);
        }

        /// <summary>
        /// pagesize is sent as given with no range check here, so zero or a negative value reaches
        /// the service unchanged. The result is the List&lt;ApiSelect&gt; from
        /// SelectlatestByApikeyResult.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectlatestByApikey(string apikey, int pagesize, ref int status, ref string statusmessage)
        {
            SelectlatestByApikeyRequest inValue = new SelectlatestByApikeyRequest();
            inValue.Body = new SelectlatestByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.pagesize = pagesize;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectlatestByApikeyResponse retVal = ((SmsService.v1Soap)(this)).SelectlatestByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectlatestByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectlatestByApikeyResponse> SmsService.v1Soap.SelectlatestByApikeyAsync(SelectlatestByApikeyRequest request)
        {
            return base.Channel.SelectlatestByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of SelectlatestByApikey.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectlatestByApikeyResponse> SelectlatestByApikeyAsync(string apikey, int pagesize, int status, string statusmessage)
        {
            SelectlatestByApikeyRequest inValue = new SelectlatestByApikeyRequest();
            inValue.Body = new SelectlatestByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.pagesize = pagesize;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectlatestByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectlatestByLoginInfoResponse SmsService.v1Soap.SelectlatestByLoginInfo(SelectlatestByLoginInfoRequest request)
        {
            return base.Channel.SelectlatestByLoginInfo(request);
        }

        /// <summary>
        /// Login form of SelectlatestByApikey, with the same unchecked pagesize.
        /// </summary>
        public System.Collections.Generic.List<ApiSelect> SelectlatestByLoginInfo(string username, string password, int pagesize, ref int status, ref string statusmessage)
        {
            SelectlatestByLoginInfoRequest inValue = new SelectlatestByLoginInfoRequest();
            inValue.Body = new SelectlatestByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.pagesize = pagesize;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            SelectlatestByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).SelectlatestByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.SelectlatestByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<SelectlatestByLoginInfoResponse> SmsService.v1Soap.SelectlatestByLoginInfoAsync(SelectlatestByLoginInfoRequest request)
        {
            return base.Channel.SelectlatestByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form; status and statusmessage are inputs only.
        /// </summary>
        public global::System.Threading.Tasks.Task<SelectlatestByLoginInfoResponse> SelectlatestByLoginInfoAsync(string username, string password, int pagesize, int status, string statusmessage)
        {
            SelectlatestByLoginInfoRequest inValue = new SelectlatestByLoginInfoRequest();
            inValue.Body = new SelectlatestByLoginInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.pagesize = pagesize;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).SelectlatestByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelByApikeyResponse SmsService.v1Soap.CancelByApikey(CancelByApikeyRequest request)
        {
            return base.Channel.CancelByApikey(request);
        }

        /// <summary>
        /// Uses the same shapes as GetStatusByApikey: an ArrayOfLong of message ids goes in and an
        /// ArrayOfInt comes out of CancelByApikeyResult. The overall outcome is in the copied-back
        /// status and statusmessage.
        /// </summary>
        public ArrayOfInt CancelByApikey(string apikey, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            CancelByApikeyRequest inValue = new CancelByApikeyRequest();
            inValue.Body = new CancelByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            CancelByApikeyResponse retVal = ((SmsService.v1Soap)(this)).CancelByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.CancelByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CancelByApikeyResponse> SmsService.v1Soap.CancelByApikeyAsync(CancelByApikeyRequest request)
        {
            return base.Channel.CancelByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of CancelByApikey; the per-id results and the status are read from the
        /// awaited response's Body.
        /// </summary>
        public global::System.Threading.Tasks.Task<CancelByApikeyResponse> CancelByApikeyAsync(string apikey, ArrayOfLong messageid, int status, string statusmessage)
        {
            CancelByApikeyRequest inValue = new CancelByApikeyRequest();
            inValue.Body = new CancelByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).CancelByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelByLoginInfoResponse SmsService.v1Soap.CancelByLoginInfo(CancelByLoginInfoRequest request)
        {
            return base.Channel.CancelByLoginInfo(request);
        }

        /// <summary>
        /// Login form of CancelByApikey, using userName like the Send operations.
        /// </summary>
        public ArrayOfInt CancelByLoginInfo(string userName, string password, ArrayOfLong messageid, ref int status, ref string statusmessage)
        {
            CancelByLoginInfoRequest inValue = new CancelByLoginInfoRequest();
            inValue.Body = new CancelByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            CancelByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).CancelByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.CancelByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CancelByLoginInfoResponse> SmsService.v1Soap.CancelByLoginInfoAsync(CancelByLoginInfoRequest request)
        {
            return base.Channel.CancelByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form of the cancel call.
        /// </summary>
        public global::System.Threading.Tasks.Task<CancelByLoginInfoResponse> CancelByLoginInfoAsync(string userName, string password, ArrayOfLong messageid, int status, string statusmessage)
        {
            CancelByLoginInfoRequest inValue = new CancelByLoginInfoRequest();
            inValue.Body = new CancelByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.messageid = messageid;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).CancelByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveByApikeyResponse SmsService.v1Soap.ReceiveByApikey(ReceiveByApikeyRequest request)
        {
            return base.Channel.ReceiveByApikey(request);
        }

        /// <summary>
        /// Reads received messages. lineNumber is a string and isread a short, and both are passed
        /// unchanged. The result is the List&lt;ApiReceive&gt; from ReceiveByApikeyResult, a
        /// different element type from the Select operations.
        /// </summary>
        public System.Collections.Generic.List<ApiReceive> ReceiveByApikey(string apikey, string lineNumber, short isread, ref int status, ref string statusmessage)
        {
            ReceiveByApikeyRequest inValue = new ReceiveByApikeyRequest();
            inValue.Body = new ReceiveByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.isread = isread;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            ReceiveByApikeyResponse retVal = ((SmsService.v1Soap)(this)).ReceiveByApikey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.ReceiveByApikeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveByApikeyResponse> SmsService.v1Soap.ReceiveByApikeyAsync(ReceiveByApikeyRequest request)
        {
            return base.Channel.ReceiveByApikeyAsync(request);
        }

        /// <summary>
        /// Async form of ReceiveByApikey.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveByApikeyResponse> ReceiveByApikeyAsync(string apikey, string lineNumber, short isread, int status, string statusmessage)
        {
            ReceiveByApikeyRequest inValue = new ReceiveByApikeyRequest();
            inValue.Body = new ReceiveByApikeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.isread = isread;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).ReceiveByApikeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReceiveByLoginInfoResponse SmsService.v1Soap.ReceiveByLoginInfo(ReceiveByLoginInfoRequest request)
        {
            return base.Channel.ReceiveByLoginInfo(request);
        }

        /// <summary>
        /// Login form of ReceiveByApikey; its body uses userName, unlike the Select operations.
        /// </summary>
        public System.Collections.Generic.List<ApiReceive> ReceiveByLoginInfo(string userName, string password, string lineNumber, short isread, ref int status, ref string statusmessage)
        {
            ReceiveByLoginInfoRequest inValue = new ReceiveByLoginInfoRequest();
            inValue.Body = new ReceiveByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.isread = isread;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            ReceiveByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).ReceiveByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.ReceiveByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ReceiveByLoginInfoResponse> SmsService.v1Soap.ReceiveByLoginInfoAsync(ReceiveByLoginInfoRequest request)
        {
            return base.Channel.ReceiveByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form of the receive call.
        /// </summary>
        public global::System.Threading.Tasks.Task<ReceiveByLoginInfoResponse> ReceiveByLoginInfoAsync(string userName, string password, string lineNumber, short isread, int status, string statusmessage)
        {
            ReceiveByLoginInfoRequest inValue = new ReceiveByLoginInfoRequest();
            inValue.Body = new ReceiveByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.lineNumber = lineNumber;
            inValue.Body.isread = isread;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).ReceiveByLoginInfoAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemainCreditByApiKeyResponse SmsService.v1Soap.RemainCreditByApiKey(RemainCreditByApiKeyRequest request)
        {
            return base.Channel.RemainCreditByApiKey(request);
        }

        /// <summary>
        /// The only input besides the status pair is apikey. The long result is
        /// RemainCreditByApiKeyResult from the response body, and status and statusmessage follow
        /// the usual round trip.
        /// </summary>
        public long RemainCreditByApiKey(string apikey, ref int status, ref string statusmessage)
        {
            RemainCreditByApiKeyRequest inValue = new RemainCreditByApiKeyRequest();
            inValue.Body = new RemainCreditByApiKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            RemainCreditByApiKeyResponse retVal = ((SmsService.v1Soap)(this)).RemainCreditByApiKey(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.RemainCreditByApiKeyResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<RemainCreditByApiKeyResponse> SmsService.v1Soap.RemainCreditByApiKeyAsync(RemainCreditByApiKeyRequest request)
        {
            return base.Channel.RemainCreditByApiKeyAsync(request);
        }

        /// <summary>
        /// Async form of RemainCreditByApiKey; the credit value is Body.RemainCreditByApiKeyResult
        /// of the awaited response.
        /// </summary>
        public global::System.Threading.Tasks.Task<RemainCreditByApiKeyResponse> RemainCreditByApiKeyAsync(string apikey, int status, string statusmessage)
        {
            RemainCreditByApiKeyRequest inValue = new RemainCreditByApiKeyRequest();
            inValue.Body = new RemainCreditByApiKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).RemainCreditByApiKeyAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemainCreditByLoginInfoResponse SmsService.v1Soap.RemainCreditByLoginInfo(RemainCreditByLoginInfoRequest request)
        {
            return base.Channel.RemainCreditByLoginInfo(request);
        }

        /// <summary>
        /// Login form of the credit query. Like the API-key version, it returns a single long
        /// instead of a collection.
        /// </summary>
        public long RemainCreditByLoginInfo(string userName, string password, ref int status, ref string statusmessage)
        {
            RemainCreditByLoginInfoRequest inValue = new RemainCreditByLoginInfoRequest();
            inValue.Body = new RemainCreditByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            RemainCreditByLoginInfoResponse retVal = ((SmsService.v1Soap)(this)).RemainCreditByLoginInfo(inValue);
            status = retVal.Body.status;
            statusmessage = retVal.Body.statusmessage;
            return retVal.Body.RemainCreditByLoginInfoResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<RemainCreditByLoginInfoResponse> SmsService.v1Soap.RemainCreditByLoginInfoAsync(RemainCreditByLoginInfoRequest request)
        {
            return base.Channel.RemainCreditByLoginInfoAsync(request);
        }

        /// <summary>
        /// Async login form of the credit query.
        /// </summary>
        public global::System.Threading.Tasks.Task<RemainCreditByLoginInfoResponse> RemainCreditByLoginInfoAsync(string userName, string password, int status, string statusmessage)
        {
            RemainCreditByLoginInfoRequest inValue = new RemainCreditByLoginInfoRequest();
            inValue.Body = new RemainCreditByLoginInfoRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.status = status;
            inValue.Body.statusmessage = statusmessage;
            return ((SmsService.v1Soap)(this)).RemainCreditByLoginInfoAsync(inValue);
        }

        /// <summary>
        /// Wraps the begin/end pair of ICommunicationObject in a Task. The cast is needed because
        /// ClientBase implements those members explicitly. The method is virtual, so a subclass can
        /// replace how opening is done.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task OpenAsync()
        {
            // BeginOpen is called while the arguments to FromAsync are evaluated, so opening
            // starts before the Task is returned. An exception thrown by BeginOpen itself escapes
            // from OpenAsync directly instead of faulting the Task.
            return global::System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        /// <summary>
        /// Closes the client through the same begin/end wrapping as OpenAsync. After it completes,
        /// the client cannot send further calls.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task CloseAsync()
        {
            // As with OpenAsync, BeginClose runs at once, and EndClose runs when the close
            // completes, which finishes the Task.
            return global::System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        /// <summary>
        /// Maps each enum member to a binding. Both use HTTPS and allow very large responses, but
        /// they differ in SOAP version and in how the binding is put together. Any other value
        /// throws.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.v1Soap))
            {
                // BasicHttpBinding sends SOAP 1.1, and Transport mode secures the call with HTTPS
                // at the transport level, with no message-level security.
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
                // For buffered transfer, WCF requires MaxBufferSize and MaxReceivedMessageSize to
                // be equal. Both are int.MaxValue (2147483647), so a change to one must be matched
                // in the other.
                result.MaxBufferSize = int.MaxValue;
                // Max lifts the reader limits on string length, array length, depth and name-table
                // size, so large result lists are not rejected while they are being parsed.
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                // With cookies allowed, cookies set by the service are kept by the channel and
                // sent again on later calls through the same client.
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.v1Soap12))
            {
                // A CustomBinding is assembled element by element because BasicHttpBinding cannot
                // speak SOAP 1.2.
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                // Only the message version is set on this encoder. Its reader quotas stay at their
                // defaults, unlike the Max quotas of the SOAP 1.1 binding.
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                // AddressingVersion.None keeps WS-Addressing headers out of the envelope, so the
                // service receives a plain SOAP 1.2 message.
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                // The encoder is added before the transport because a CustomBinding requires the
                // transport element to come last.
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                // Both size limits are int.MaxValue here too, the same equal pair as in the SOAP
                // 1.1 binding.
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            // Reached only for an undefined enum value. Because this runs inside a
            // base-constructor argument, the constructor fails before any client exists.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        /// <summary>
        /// Used only by the first constructor. Both members return the same address, so the choice
        /// between them affects only the binding and envelope version, not where requests go.
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.v1Soap))
            {
                return new System.ServiceModel.EndpointAddress("https://api.kavenegar.com/soap/v1.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.v1Soap12))
            {
                return new System.ServiceModel.EndpointAddress("https://api.kavenegar.com/soap/v1.asmx");
            }
            // Reached only for an undefined enum value, after GetBindingForEndpoint has already
            // accepted the same value.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        /// <summary>
        /// Selects the SOAP version: v1Soap (0) uses SOAP 1.1 over BasicHttpBinding and v1Soap12
        /// (1) uses SOAP 1.2 over a CustomBinding. The member's name becomes Endpoint.Name. A new
        /// member also needs a branch in both GetBindingForEndpoint and GetEndpointAddress, or the
        /// constructors throw for it.
        /// </summary>
        public enum EndpointConfiguration
        {

            v1Soap,

            v1Soap12,
        }
    }
}
