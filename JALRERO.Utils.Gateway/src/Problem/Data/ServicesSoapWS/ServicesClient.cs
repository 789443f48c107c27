using System;

// The callers name this class in the global namespace (global::ServicesClient), beside its contract IServices.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ServicesClient : System.ServiceModel.ClientBase<IServices>, IServices {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ServicesClient GetServicesClient()
        {
            System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding("WSSoapBinding");
            basicHttpBinding.SendTimeout = new System.TimeSpan(0, 10, 0);
            basicHttpBinding.ReceiveTimeout = new System.TimeSpan(0, 10, 0);
            basicHttpBinding.CloseTimeout = new System.TimeSpan(0, 10, 0);
            LogFile.LogToFile(LogFileType.SYSTEM_INFO, "SEND_REQUEST_URL", UtilsLibrary.URL);
            System.ServiceModel.EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress(UtilsLibrary.URL);
            LogFile.LogToFile(LogFileType.SYSTEM_INFO, "ServicesClient");
            try
            {
                System.ProxyConfig proxyConfig = System.ProxyConfig.GetConfig();
                if (proxyConfig != null)
                {
                    proxyConfig.SetProxy();
                }
                LogFile.LogToFile(LogFileType.SYSTEM_INFO, "GetConfigData");
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile();
            }
            ServicesClient client = new ServicesClient(basicHttpBinding, endpointAddress);
            LogFile.LogToFile(LogFileType.SYSTEM_INFO, "CREATED_NEW_CLIENT");
            System.Net.ServicePointManager.Expect100Continue = false;
            LogFile.LogToFile(LogFileType.SYSTEM_INFO, "RETURN_CLIENT");
            return client;
        }

        public static ServicesClient Instance
        {
            get { return GetServicesClient(); }
        }

        public static ServicesClient InstandceServices()
        {
            return GetServicesClient();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ServicesClient() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SendRequest(string token, string userId, string password, string serviceId, string functionCode, string inputParams, byte[] fileAttachment, ref object[] outputVal) {
            // The call waits for its answer on this thread. Under Mono the web request's continuations are posted to the
            // thread's SynchronizationContext: on a form's thread (WindowsFormsSynchronizationContext) they would wait for
            // the message loop this call blocks, and the call would hang until its timeout. The call runs without it.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                return base.Channel.SendRequest(token, userId, password, serviceId, functionCode, inputParams, fileAttachment, ref outputVal);
            }
            finally {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

    }
