/*
 * Message and data contracts for the SMS gateway's SOAP service, in the shape svcutil generates
 * them; v1Soap and v1SoapClient use these types. Every request and response is an unwrapped
 * message whose single body part, Body, is written as the operation's element (XxxResponse for
 * answers) in the service namespace, and whose members go in DataMember Order. Request bodies
 * carry the call's inputs followed by status and statusmessage; response bodies carry XxxResult,
 * status and statusmessage.
 */
#pragma warning disable 1591

namespace SmsService
{
    internal static class SmsServiceNamespace
    {
        // The service contract's namespace, as written in v1Soap.
        public const string Value = "http://api.kavenegar.com/";
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace=SmsServiceNamespace.Value, ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string>
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfLong", Namespace=SmsServiceNamespace.Value, ItemName="long")]
    public class ArrayOfLong : System.Collections.Generic.List<long>
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfInt", Namespace=SmsServiceNamespace.Value, ItemName="int")]
    public class ArrayOfInt : System.Collections.Generic.List<int>
    {
    }

    /// <summary>
    /// One sent message as listed by the Select operations. No caller reads its members, so none
    /// are declared; the serializer skips whatever the service puts inside each element.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApiSelect", Namespace=SmsServiceNamespace.Value)]
    public partial class ApiSelect
    {
    }

    /// <summary>
    /// One received message as listed by the Receive operations: its id, text, the mobile it came
    /// from, the line it came to, and its unix time.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApiReceive", Namespace=SmsServiceNamespace.Value)]
    public partial class ApiReceive
    {
        private long messageidField;

        private string messageField;

        private string senderField;

        private string receptorField;

        private long dateField;

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long messageid
        {
            get { return this.messageidField; }
            set { this.messageidField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string message
        {
            get { return this.messageField; }
            set { this.messageField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sender
        {
            get { return this.senderField; }
            set { this.senderField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string receptor
        {
            get { return this.receptorField; }
            set { this.receptorField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long date
        {
            get { return this.dateField; }
            set { this.dateField = value; }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendAdvanceRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendAdvance", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendAdvanceRequestBody Body;

        public SendAdvanceRequest()
        {
        }

        public SendAdvanceRequest(SmsService.SendAdvanceRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendAdvanceRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string message;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int encoding;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string receptor;

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long unixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int messagemode;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string fallbackurl;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string clientmessageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendAdvanceResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendAdvanceResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendAdvanceResponseBody Body;

        public SendAdvanceResponse()
        {
        }

        public SendAdvanceResponse(SmsService.SendAdvanceResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendAdvanceResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long SendAdvanceResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendSimpleByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSimpleByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendSimpleByApikeyRequestBody Body;

        public SendSimpleByApikeyRequest()
        {
        }

        public SendSimpleByApikeyRequest(SmsService.SendSimpleByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendSimpleByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string message;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public SmsService.ArrayOfString receptor;

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long unixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int msgmode;

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendSimpleByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSimpleByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendSimpleByApikeyResponseBody Body;

        public SendSimpleByApikeyResponse()
        {
        }

        public SendSimpleByApikeyResponse(SmsService.SendSimpleByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendSimpleByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfLong SendSimpleByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendSimpleByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSimpleByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendSimpleByLoginInfoRequestBody Body;

        public SendSimpleByLoginInfoRequest()
        {
        }

        public SendSimpleByLoginInfoRequest(SmsService.SendSimpleByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendSimpleByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string message;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public SmsService.ArrayOfString receptor;

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long unixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int msgmode;

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendSimpleByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSimpleByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendSimpleByLoginInfoResponseBody Body;

        public SendSimpleByLoginInfoResponse()
        {
        }

        public SendSimpleByLoginInfoResponse(SmsService.SendSimpleByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendSimpleByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfLong SendSimpleByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendArrayByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendArrayByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendArrayByLoginInfoRequestBody Body;

        public SendArrayByLoginInfoRequest()
        {
        }

        public SendArrayByLoginInfoRequest(SmsService.SendArrayByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendArrayByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public SmsService.ArrayOfString sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public SmsService.ArrayOfString message;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public SmsService.ArrayOfString receptor;

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long unixdate;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public SmsService.ArrayOfInt msgmode;

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendArrayByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendArrayByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendArrayByLoginInfoResponseBody Body;

        public SendArrayByLoginInfoResponse()
        {
        }

        public SendArrayByLoginInfoResponse(SmsService.SendArrayByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendArrayByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfLong SendArrayByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendArrayByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendArrayByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendArrayByApikeyRequestBody Body;

        public SendArrayByApikeyRequest()
        {
        }

        public SendArrayByApikeyRequest(SmsService.SendArrayByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendArrayByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public SmsService.ArrayOfString sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public SmsService.ArrayOfString message;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public SmsService.ArrayOfString receptor;

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long unixdate;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public SmsService.ArrayOfInt msgmode;

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendArrayByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendArrayByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SendArrayByApikeyResponseBody Body;

        public SendArrayByApikeyResponse()
        {
        }

        public SendArrayByApikeyResponse(SmsService.SendArrayByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SendArrayByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfLong SendArrayByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.GetStatusByApikeyRequestBody Body;

        public GetStatusByApikeyRequest()
        {
        }

        public GetStatusByApikeyRequest(SmsService.GetStatusByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class GetStatusByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.GetStatusByApikeyResponseBody Body;

        public GetStatusByApikeyResponse()
        {
        }

        public GetStatusByApikeyResponse(SmsService.GetStatusByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class GetStatusByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfInt GetStatusByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.GetStatusByLoginInfoRequestBody Body;

        public GetStatusByLoginInfoRequest()
        {
        }

        public GetStatusByLoginInfoRequest(SmsService.GetStatusByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class GetStatusByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatusByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatusByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.GetStatusByLoginInfoResponseBody Body;

        public GetStatusByLoginInfoResponse()
        {
        }

        public GetStatusByLoginInfoResponse(SmsService.GetStatusByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class GetStatusByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfInt GetStatusByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectByApikeyRequestBody Body;

        public SelectByApikeyRequest()
        {
        }

        public SelectByApikeyRequest(SmsService.SelectByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectByApikeyResponseBody Body;

        public SelectByApikeyResponse()
        {
        }

        public SelectByApikeyResponse(SmsService.SelectByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectByLoginInfoRequestBody Body;

        public SelectByLoginInfoRequest()
        {
        }

        public SelectByLoginInfoRequest(SmsService.SelectByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectByLoginInfoResponseBody Body;

        public SelectByLoginInfoResponse()
        {
        }

        public SelectByLoginInfoResponse(SmsService.SelectByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectoutboxByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectoutboxByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectoutboxByApikeyRequestBody Body;

        public SelectoutboxByApikeyRequest()
        {
        }

        public SelectoutboxByApikeyRequest(SmsService.SelectoutboxByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectoutboxByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long startUnixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long endUnixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectoutboxByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectoutboxByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectoutboxByApikeyResponseBody Body;

        public SelectoutboxByApikeyResponse()
        {
        }

        public SelectoutboxByApikeyResponse(SmsService.SelectoutboxByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectoutboxByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectoutboxByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectoutboxByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectoutboxByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectoutboxByLoginInfoRequestBody Body;

        public SelectoutboxByLoginInfoRequest()
        {
        }

        public SelectoutboxByLoginInfoRequest(SmsService.SelectoutboxByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectoutboxByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long startUnixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public long endUnixdate;

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectoutboxByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectoutboxByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectoutboxByLoginInfoResponseBody Body;

        public SelectoutboxByLoginInfoResponse()
        {
        }

        public SelectoutboxByLoginInfoResponse(SmsService.SelectoutboxByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectoutboxByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectoutboxByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectlatestByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectlatestByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectlatestByApikeyRequestBody Body;

        public SelectlatestByApikeyRequest()
        {
        }

        public SelectlatestByApikeyRequest(SmsService.SelectlatestByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectlatestByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int pagesize;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectlatestByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectlatestByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectlatestByApikeyResponseBody Body;

        public SelectlatestByApikeyResponse()
        {
        }

        public SelectlatestByApikeyResponse(SmsService.SelectlatestByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectlatestByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectlatestByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectlatestByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectlatestByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectlatestByLoginInfoRequestBody Body;

        public SelectlatestByLoginInfoRequest()
        {
        }

        public SelectlatestByLoginInfoRequest(SmsService.SelectlatestByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectlatestByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int pagesize;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SelectlatestByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SelectlatestByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.SelectlatestByLoginInfoResponseBody Body;

        public SelectlatestByLoginInfoResponse()
        {
        }

        public SelectlatestByLoginInfoResponse(SmsService.SelectlatestByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class SelectlatestByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiSelect> SelectlatestByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.CancelByApikeyRequestBody Body;

        public CancelByApikeyRequest()
        {
        }

        public CancelByApikeyRequest(SmsService.CancelByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class CancelByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.CancelByApikeyResponseBody Body;

        public CancelByApikeyResponse()
        {
        }

        public CancelByApikeyResponse(SmsService.CancelByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class CancelByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfInt CancelByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.CancelByLoginInfoRequestBody Body;

        public CancelByLoginInfoRequest()
        {
        }

        public CancelByLoginInfoRequest(SmsService.CancelByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class CancelByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public SmsService.ArrayOfLong messageid;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.CancelByLoginInfoResponseBody Body;

        public CancelByLoginInfoResponse()
        {
        }

        public CancelByLoginInfoResponse(SmsService.CancelByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class CancelByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SmsService.ArrayOfInt CancelByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReceiveByApikeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveByApikey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.ReceiveByApikeyRequestBody Body;

        public ReceiveByApikeyRequest()
        {
        }

        public ReceiveByApikeyRequest(SmsService.ReceiveByApikeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class ReceiveByApikeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lineNumber;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public short isread;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReceiveByApikeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveByApikeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.ReceiveByApikeyResponseBody Body;

        public ReceiveByApikeyResponse()
        {
        }

        public ReceiveByApikeyResponse(SmsService.ReceiveByApikeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class ReceiveByApikeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiReceive> ReceiveByApikeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReceiveByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.ReceiveByLoginInfoRequestBody Body;

        public ReceiveByLoginInfoRequest()
        {
        }

        public ReceiveByLoginInfoRequest(SmsService.ReceiveByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class ReceiveByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lineNumber;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public short isread;

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReceiveByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReceiveByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.ReceiveByLoginInfoResponseBody Body;

        public ReceiveByLoginInfoResponse()
        {
        }

        public ReceiveByLoginInfoResponse(SmsService.ReceiveByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class ReceiveByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.Generic.List<SmsService.ApiReceive> ReceiveByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemainCreditByApiKeyRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RemainCreditByApiKey", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.RemainCreditByApiKeyRequestBody Body;

        public RemainCreditByApiKeyRequest()
        {
        }

        public RemainCreditByApiKeyRequest(SmsService.RemainCreditByApiKeyRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class RemainCreditByApiKeyRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemainCreditByApiKeyResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RemainCreditByApiKeyResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.RemainCreditByApiKeyResponseBody Body;

        public RemainCreditByApiKeyResponse()
        {
        }

        public RemainCreditByApiKeyResponse(SmsService.RemainCreditByApiKeyResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class RemainCreditByApiKeyResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long RemainCreditByApiKeyResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemainCreditByLoginInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RemainCreditByLoginInfo", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.RemainCreditByLoginInfoRequestBody Body;

        public RemainCreditByLoginInfoRequest()
        {
        }

        public RemainCreditByLoginInfoRequest(SmsService.RemainCreditByLoginInfoRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class RemainCreditByLoginInfoRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userName;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string statusmessage;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemainCreditByLoginInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RemainCreditByLoginInfoResponse", Namespace=SmsServiceNamespace.Value, Order=0)]
        public SmsService.RemainCreditByLoginInfoResponseBody Body;

        public RemainCreditByLoginInfoResponse()
        {
        }

        public RemainCreditByLoginInfoResponse(SmsService.RemainCreditByLoginInfoResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace=SmsServiceNamespace.Value)]
    public partial class RemainCreditByLoginInfoResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long RemainCreditByLoginInfoResult;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int status;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string statusmessage;
    }
}
#pragma warning restore 1591
