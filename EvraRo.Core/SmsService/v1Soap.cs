#pragma warning disable 1591

namespace SmsService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.kavenegar.com/", ConfigurationName="SmsService.v1Soap")]
    public interface v1Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendAdvance", ReplyAction="*")]
        SmsService.SendAdvanceResponse SendAdvance(SmsService.SendAdvanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendAdvance", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SendAdvanceResponse> SendAdvanceAsync(SmsService.SendAdvanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendSimpleByApikey", ReplyAction="*")]
        SmsService.SendSimpleByApikeyResponse SendSimpleByApikey(SmsService.SendSimpleByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendSimpleByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SendSimpleByApikeyResponse> SendSimpleByApikeyAsync(SmsService.SendSimpleByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendSimpleByLoginInfo", ReplyAction="*")]
        SmsService.SendSimpleByLoginInfoResponse SendSimpleByLoginInfo(SmsService.SendSimpleByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendSimpleByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SendSimpleByLoginInfoResponse> SendSimpleByLoginInfoAsync(SmsService.SendSimpleByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendArrayByLoginInfo", ReplyAction="*")]
        SmsService.SendArrayByLoginInfoResponse SendArrayByLoginInfo(SmsService.SendArrayByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendArrayByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SendArrayByLoginInfoResponse> SendArrayByLoginInfoAsync(SmsService.SendArrayByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendArrayByApikey", ReplyAction="*")]
        SmsService.SendArrayByApikeyResponse SendArrayByApikey(SmsService.SendArrayByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SendArrayByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SendArrayByApikeyResponse> SendArrayByApikeyAsync(SmsService.SendArrayByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/GetStatusByApikey", ReplyAction="*")]
        SmsService.GetStatusByApikeyResponse GetStatusByApikey(SmsService.GetStatusByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/GetStatusByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.GetStatusByApikeyResponse> GetStatusByApikeyAsync(SmsService.GetStatusByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/GetStatusByLoginInfo", ReplyAction="*")]
        SmsService.GetStatusByLoginInfoResponse GetStatusByLoginInfo(SmsService.GetStatusByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/GetStatusByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.GetStatusByLoginInfoResponse> GetStatusByLoginInfoAsync(SmsService.GetStatusByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectByApikey", ReplyAction="*")]
        SmsService.SelectByApikeyResponse SelectByApikey(SmsService.SelectByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectByApikeyResponse> SelectByApikeyAsync(SmsService.SelectByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectByLoginInfo", ReplyAction="*")]
        SmsService.SelectByLoginInfoResponse SelectByLoginInfo(SmsService.SelectByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectByLoginInfoResponse> SelectByLoginInfoAsync(SmsService.SelectByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectoutboxByApikey", ReplyAction="*")]
        SmsService.SelectoutboxByApikeyResponse SelectoutboxByApikey(SmsService.SelectoutboxByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectoutboxByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectoutboxByApikeyResponse> SelectoutboxByApikeyAsync(SmsService.SelectoutboxByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectoutboxByLoginInfo", ReplyAction="*")]
        SmsService.SelectoutboxByLoginInfoResponse SelectoutboxByLoginInfo(SmsService.SelectoutboxByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectoutboxByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectoutboxByLoginInfoResponse> SelectoutboxByLoginInfoAsync(SmsService.SelectoutboxByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectlatestByApikey", ReplyAction="*")]
        SmsService.SelectlatestByApikeyResponse SelectlatestByApikey(SmsService.SelectlatestByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectlatestByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectlatestByApikeyResponse> SelectlatestByApikeyAsync(SmsService.SelectlatestByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectlatestByLoginInfo", ReplyAction="*")]
        SmsService.SelectlatestByLoginInfoResponse SelectlatestByLoginInfo(SmsService.SelectlatestByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/SelectlatestByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.SelectlatestByLoginInfoResponse> SelectlatestByLoginInfoAsync(SmsService.SelectlatestByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/CancelByApikey", ReplyAction="*")]
        SmsService.CancelByApikeyResponse CancelByApikey(SmsService.CancelByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/CancelByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.CancelByApikeyResponse> CancelByApikeyAsync(SmsService.CancelByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/CancelByLoginInfo", ReplyAction="*")]
        SmsService.CancelByLoginInfoResponse CancelByLoginInfo(SmsService.CancelByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/CancelByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.CancelByLoginInfoResponse> CancelByLoginInfoAsync(SmsService.CancelByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/ReceiveByApikey", ReplyAction="*")]
        SmsService.ReceiveByApikeyResponse ReceiveByApikey(SmsService.ReceiveByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/ReceiveByApikey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.ReceiveByApikeyResponse> ReceiveByApikeyAsync(SmsService.ReceiveByApikeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/ReceiveByLoginInfo", ReplyAction="*")]
        SmsService.ReceiveByLoginInfoResponse ReceiveByLoginInfo(SmsService.ReceiveByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/ReceiveByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.ReceiveByLoginInfoResponse> ReceiveByLoginInfoAsync(SmsService.ReceiveByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/RemainCreditByApiKey", ReplyAction="*")]
        SmsService.RemainCreditByApiKeyResponse RemainCreditByApiKey(SmsService.RemainCreditByApiKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/RemainCreditByApiKey", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.RemainCreditByApiKeyResponse> RemainCreditByApiKeyAsync(SmsService.RemainCreditByApiKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/RemainCreditByLoginInfo", ReplyAction="*")]
        SmsService.RemainCreditByLoginInfoResponse RemainCreditByLoginInfo(SmsService.RemainCreditByLoginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.kavenegar.com/RemainCreditByLoginInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SmsService.RemainCreditByLoginInfoResponse> RemainCreditByLoginInfoAsync(SmsService.RemainCreditByLoginInfoRequest request);
    }
}
#pragma warning restore 1591
