#pragma warning disable 1591

namespace GatewayRuntime {
    internal partial class RuntimeHelper {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeHelper() {
            OnConstruct(this);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServices")]
public interface IServices {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServices/SendRequest", ReplyAction="http://tempuri.org/IServices/SendRequestResponse")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
    string SendRequest(string token, string userId, string password, string serviceId, string functionCode, string inputParams, byte[] fileAttachment, ref object[] outputVal);
}

#pragma warning restore 1591
