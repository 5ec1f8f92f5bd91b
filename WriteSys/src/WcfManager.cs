/*
 * Keeps one shared WCF client for the service across the application. GetWriteSysService builds it
 * lazily with double-checked locking, replacing it when it is null or faulted and widening its
 * binding limits through SetWcfConfig. WriteSysServiceClose tears it down and clears the field, so
 * the next request builds a fresh client. Failures while building are logged and yield null, so
 * callers can receive a null client.
 */
using System;
using System.ServiceModel;

namespace WriteSys
{ 
    using WriteSys.WriteSysService;
    using WriteSysUtil;
    public class WcfManager
    {
            /// <summary>
            /// Marked volatile so the unlocked first check in GetWriteSysService sees a fully
            /// published reference.
            /// </summary>
            private static volatile WriteSysServiceClient _instance = null;
            private static readonly object lockHelper = new object();
            /// <summary>
            /// Constructing a WcfManager only makes sure the shared client exists; the object
            /// itself holds no state of its own.
            /// </summary>
            public WcfManager()
            {
                _instance = GetWriteSysService();
            }

            public static void WriteSysServiceClose()
            {
                if (_instance != null)
                {
                  
                  // A faulted channel cannot be closed gracefully, so it is aborted instead.
                  if (_instance.State == CommunicationState.Faulted)
                  {
                      _instance.Abort();
                  }
                  else
                  {
                      _instance.Close();
                  }

                    // Clearing the field makes the next GetWriteSysService call build a new
                    // client.
                    _instance = null;
                }
            }


        /// <summary>
        /// 获取服务对象
        /// </summary>
        /// <returns></returns>
            public static WriteSysServiceClient GetWriteSysService()
            {
                string realwcfpath = "";
             
                try
                {
                    // The address is resolved on every call but is used only when a new client is
                    // built.
                    realwcfpath = WriteWcf.GetWcfPath(Properties.Settings.Default.ip, "WriteSysService");

                    if (_instance == null || _instance.State == CommunicationState.Faulted)
                    {
                        lock (lockHelper)
                        {
                            // Rechecked inside the lock so that two threads passing the first
                            // check build only one client.
                            if (_instance == null || _instance.State == CommunicationState.Faulted)
                            {
                                if (_instance != null)
                                {
                                    // The faulted client is aborted before it is replaced so that
                                    // its channel resources are released.
                                    _instance.Abort();
                                }
                                // Uses the endpoint configuration of this name, with the resolved
                                // address taking the place of the configured one.
                                _instance = new WriteSysServiceClient("BasicHttpBinding_IWriteSysService", new EndpointAddress(realwcfpath));
                                SetWcfConfig(_instance);
                            }
                        }
                    }
                    return _instance;
                }
                catch (Exception ex)
                {
                    WriteSysLog.PrintLog(ex.Message, "WriteSysLog.PrintLog", "DBContextManager");
                }
                return null;
            }

            /// <summary>
            /// 设置服务配置信息
            /// </summary>
            /// <param name="_instance"></param>
            private static void SetWcfConfig(WriteSysServiceClient _instance)
            {
                try
                {
                    // Raises reader quotas and message size limits so that large replies are
                    // accepted. The cast assumes a BasicHttpBinding, and any exception here is
                    // swallowed.
                    if (_instance != null)
                    {
                        ((BasicHttpBinding)_instance.Endpoint.Binding).ReaderQuotas.MaxDepth = Int32.MaxValue;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).MaxBufferPoolSize = 21474835647;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).MaxReceivedMessageSize = 2147483647;
                        ((BasicHttpBinding)_instance.Endpoint.Binding).MessageEncoding = WSMessageEncoding.Text;
                    }
                }
                catch (Exception ex)
                {
                }
            }



        }
    }
