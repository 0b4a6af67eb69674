/*
 * Exposes a COM-creatable class that passes each call on to a WCF service channel and turns
 * service errors into COMException for COM callers. Set_Appserver builds the channel from two
 * strings and keeps them, and ProgramLogin keeps its input, so that InicializaServer can rebuild
 * the channel and log in again. After a communication or timeout failure, some methods call
 * InicializaServer and then repeat the failed call once. Set_Appserver has to run before any other
 * call, and a reconnect replays whatever input the last ProgramLogin call stored. Whether a
 * failure is retried, rethrown or returned as an error code differs from method to method.
 */
using System;
using System.Runtime.InteropServices;
using KNmTelvelioBD.ServiceReference;
using System.ServiceModel;
using KactusDiscovery;
using Midas;

namespace KNmTelvelioBD
{
    /// <summary>
    /// COM class with a fixed class id and ProgId. AutoDual builds a class interface from every
    /// public method, so the AS_ methods can also be called early- or late-bound from COM. The
    /// object holds one channel in com and cannot serve calls until Set_Appserver has created it.
    /// </summary>
    [ComVisible(true)]
    [Guid("AA1DB779-CCF4-4203-AD88-0984E063D434")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("KNmTelvelioBD.KNmTelvelio")]
    public class KNmTelvelio : IKNmTelvelio, IAppServer, IDisposable
    {
        #region 1. Atributos
        /// <summary>
        /// Fixed inactivity text. Several timeout and communication handlers append it to the
        /// exception type name instead of the exception's own message, for example
        /// "System.TimeoutException" followed by two spaces and this text in the contract methods.
        /// </summary>
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";


        /// <summary>
        /// Creates no channel. Until Set_Appserver runs, com is null, so a call fails with a
        /// NullReferenceException; most methods' general handler rewraps that as a COMException
        /// naming that type.
        /// </summary>
        public KNmTelvelio()
        {
        }

        /// <summary>
        /// Channel to the service. Set_Appserver replaces it, the reconnect path replaces it
        /// through Set_Appserver, and Dispose closes or aborts it.
        /// </summary>
        KNmTelvelioBD.ServiceReference.IKNmTelvelioWCF com;

        /// <summary>
        /// Login input stored by ProgramLogin and replayed by InicializaServer on every reconnect.
        /// </summary>
        object g_data_in;
        /// <summary>
        /// Output of the replayed login; nothing in this class reads it afterwards.
        /// </summary>
        object g_data_out;
        /// <summary>
        /// Error text of the replayed login, used as the COMException message when that login
        /// returns 1.
        /// </summary>
        string g_Txterror;
        /// <summary>
        /// Endpoint values saved by Set_Appserver so that InicializaServer can rebuild the channel
        /// with the same arguments.
        /// </summary>
        string g_valueA;
        string g_valueB;

        /// <summary>
        /// Reconnects after a failed call by rebuilding the channel from the saved values and
        /// replaying the saved login. Only a login result of 1 raises a COMException here. Any
        /// other result lets the caller go on to its single retry, including the 0 that
        /// ProgramLogin returns when the login itself hits a communication or timeout error.
        /// </summary>
        private void InicializaServer()
        {
            Set_Appserver(g_valueA, g_valueB);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
            {
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
            }
        }

        /// <summary>
        /// Sends a delta to the service. On a communication or timeout failure it reconnects
        /// through InicializaServer and retries once. A null result is turned into DBNull.Value,
        /// which COM interop hands back as a null variant rather than an empty one.
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object result_AS_ApplyUpdates = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (result_AS_ApplyUpdates == null)
                {
                    return DBNull.Value;
                }

                return result_AS_ApplyUpdates;
            }
            catch (FaultException ex)
            {
                // FaultException derives from CommunicationException, so this clause has to stay
                // ahead of the CommunicationException clause; otherwise service faults would
                // trigger a reconnect. The fault's message is passed on without the type name.
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                // The retry runs inside the catch block, so the sibling clauses do not catch a
                // second failure. It reaches the caller as the original exception type, not as a
                // COMException.
                InicializaServer();
                object result_AS_ApplyUpdates2 = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (result_AS_ApplyUpdates2 == null)
                {
                    return DBNull.Value;
                }

                return result_AS_ApplyUpdates2;

            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                object result_AS_ApplyUpdates2 = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (result_AS_ApplyUpdates2 == null)
                {
                    return DBNull.Value;
                }

                return result_AS_ApplyUpdates2;

            }
            catch (Exception ex)
            {
                // Any other error, such as a null channel, becomes a COMException whose text is
                // the exception type name followed directly by its message, with no space between
                // them.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Reshapes the COM arguments to fit the service contract: a null CommandText becomes an
        /// empty string and Params always becomes an object array.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null) CommandText = "";
            if (Params is System.DBNull) Params = "";
            object[] aux = new object[1];
            object[] arrParams;
            // Any value that is not an array is wrapped in a one-element array. For example, 5
            // gives {5}, a DBNull already replaced above gives {""}, and null gives {null}; an
            // existing object[] is passed on unchanged.
            if ((Params == null) || !(Params is object[]) || (Params is System.DBNull))
            {
                aux[0] = Params;
                arrParams = aux;
            }
            else
            {
                arrParams = (object[])Params;
            }
            try
            {
                object result_AS_GetRecords = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                // After each successful call the caller's Params is reset to an empty string, so
                // whatever the service writes back into arrParams does not reach the COM caller.
                Params = "";
                return result_AS_GetRecords;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                // Retried on both communication and timeout failures, reusing the arrParams array
                // already built above.
                InicializaServer();
                object result_AS_GetRecords = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return result_AS_GetRecords;

            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                object result_AS_GetRecords = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return result_AS_GetRecords;

            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }
        
        /// <summary>
        /// Any value other than DBNull is cast to object[] before the try. A value of another type
        /// therefore fails with InvalidCastException outside these handlers, while null passes
        /// through as a null array. DBNull is sent as {""}. Only communication failures are
        /// retried; a timeout is reported as the type name plus the inactivity text.
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] arrData;
            if (!(Data is System.DBNull))
            {
                arrData = (object[])Data;
            }
            else
            {
                object[] aux = new object[1];
                aux[0] = "";
                arrData = aux;
            }
            try
            {
                return com.AS_DataRequest(ProviderName, arrData);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_DataRequest(ProviderName, arrData);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern as AS_DataRequest: one reconnect and retry on a communication
        /// failure, and the inactivity text on a timeout.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +  ex.Message);
            }
        }

        /// <summary>
        /// Follows the AS_DataRequest pattern. OwnerData is passed by reference, so the service's
        /// value comes back to the COM caller.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +  ex.Message);
            }
        }

        /// <summary>
        /// Follows the AS_DataRequest pattern. Row is passed to the service without any reshaping,
        /// unlike Params and Data in the methods above.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);

            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +  ex.Message);
            }
        }

        /// <summary>
        /// Never reconnects. Each failure is rethrown as a COMException; faults and communication
        /// errors carry only their own message.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Has to be called before any other operation, and InicializaServer calls it again with
        /// the values saved here.
        /// </summary>
        public void Set_Appserver(string valueA, string valueB)
        {
            g_valueA = valueA;
            g_valueB = valueB;
            // Each call aborts the previous channel, which may be faulted, and replaces it. The values
            // are kept so that InicializaServer can rebuild the same endpoint.
            if (com != null)
            {
                ((ICommunicationObject)com).Abort();
            }
            // Only the channel is kept; the ServiceWrapper instance that produced it is not
            // stored.
            com = (new ServiceWrapper<IKNmTelvelioWCF>(valueA, valueB)).Channel;
        }

        #endregion

        #region 2. ContratosBute

        /// <summary>
        /// Stores the raw input in g_data_in before the cast, so InicializaServer replays it even
        /// if this cast then fails. A communication or timeout failure does not throw: the method
        /// returns 0, with a boxed 0 as output and the exception message as error text. Faults and
        /// any other errors become COMExceptions carrying only their message.
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] r_data_in = (object[])p_data_in;
                object[] resultado;
                int result_ProgramLogin = com.ProgramLogin(r_data_in, out resultado, out p_txtError);
                p_data_out = resultado;
                return result_ProgramLogin;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;

                return 0;
            }
            catch (System.TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;

                return 0;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
        }

        /// <summary>
        /// DBNull input is sent as {""}, and any other value is cast to object[] outside the try.
        /// No failure is retried. Communication and timeout errors report the type name directly
        /// followed by the inactivity text, while the methods below put two spaces between them.
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] aux;
            if (pDataIN is System.DBNull)
            {
                aux = new object[1];
                aux[0] = "";
            }
            else
            {
                aux = (object[])pDataIN;

            }
            try
            {
                object[] pDataOUT_x;
                int result_Generic = com.Generic(aux, out pDataOUT_x);
                pDataOUT = pDataOUT_x;
                return result_Generic;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Returns the service's DateTime. Every failure becomes a COMException and none is
        /// retried; except for faults, the text joins the type name and a message with two spaces.
        /// </summary>
        public System.DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName+"  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +  "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }

        /// <summary>
        /// Sends the code to the service with the same error mapping as BuscarFechaServidor and no
        /// retry.
        /// </summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                 com.ActualizarSalidas(pStCodProg);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                // The cast sits inside the try, so input that is not an array becomes a
                // COMException naming InvalidCastException, while null is sent as a null array.
                object[] aux = (object[]) pArrPrograma;
                object[] pDataOUT_x;
                com.BuscarPathProgramaArreglo(aux, pStParams, pStTipUsua, pStCodUsua, out pDataOUT_x);
                pDataOUT = pDataOUT_x;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }

        /// <summary>
        /// Returns the service's integer result unchanged. The cast is inside the try, as in
        /// BuscarPathProgramaArreglo, and nothing is retried.
        /// </summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] aux = (object[])pDataIN;
                return com.GenerarRMT(aux);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }

        /// <summary>
        /// Sends the array to the service with no result and no retry. A non-array input becomes a
        /// COMException naming InvalidCastException.
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] aux = (object[])pDataIN;
                com.AsignaEmpresa(aux);
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }

        /// <summary>
        /// Reconnects and retries once on a communication or timeout failure, casting pDataIN again
        /// for the retry. pStError is filled only by the service, never by this method's handlers.
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] aux = (object[])pDataIN;
                object[] pDataOUT_x;
                int result_EjecutarSQL = com.EjecutarSQL(aux, out pDataOUT_x, out pStError);
                pDataOUT = pDataOUT_x;
                return result_EjecutarSQL;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();

                object[] aux = (object[])pDataIN;
                object[] pDataOUT_x;
                int result_EjecutarSQL = com.EjecutarSQL(aux, out pDataOUT_x, out pStError);
                pDataOUT = pDataOUT_x;
                return result_EjecutarSQL;

            }
            catch (System.TimeoutException)
            {
                InicializaServer();

                object[] aux = (object[])pDataIN;
                object[] pDataOUT_x;
                int result_EjecutarSQL = com.EjecutarSQL(aux, out pDataOUT_x, out pStError);
                pDataOUT = pDataOUT_x;
                return result_EjecutarSQL;

            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the same retry pattern as EjecutarSQL: one reconnect through InicializaServer, then
        /// a second call with the same input.
        /// </summary>
        public int Progreso(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                object[] aux = (object[])pDataIn;
                object[] pDataOUT_x;
                int result_Progreso = com.Progreso(aux, out pDataOUT_x, out pStError);
                pDataOut = pDataOUT_x;
                return result_Progreso;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();

                object[] aux = (object[])pDataIn;
                object[] pDataOUT_x;
                int result_Progreso = com.Progreso(aux, out pDataOUT_x, out pStError);
                pDataOut = pDataOUT_x;
                return result_Progreso;

            }
            catch (System.TimeoutException)
            {
                InicializaServer();

                object[] aux = (object[])pDataIn;
                object[] pDataOUT_x;
                int result_Progreso = com.Progreso(aux, out pDataOUT_x, out pStError);
                pDataOut = pDataOUT_x;
                return result_Progreso;

            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }

        /// <summary>
        /// Unlike EjecutarSQL and Progreso, it does not reconnect. Communication and timeout
        /// failures return 0 with a boxed 0 as output and the exception message, as ProgramLogin
        /// does, so a 0 from this method may come from here rather than from the service.
        /// </summary>
        public int Procesar(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                object[] aux = (object[])pDataIn;
                object[] pDataOUT_x;
                int result_Procesar = com.Procesar(aux, out pDataOUT_x, out pStError);
                pDataOut = pDataOUT_x;
                return result_Procesar;
            }
            catch (FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (CommunicationException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;

                return 0;
            }
            catch (System.TimeoutException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;

                return 0;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName +"  "+ ex.Message);
            }
        }


        #endregion

        #region 4. Implementacion IDisposable
        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing if Set_Appserver never ran. A faulted channel is aborted rather than
        /// closed, because Close on a faulted WCF channel throws.
        /// </summary>
        public void Dispose()
        {
            // cliente es la variable global
            if (com != null)
            {
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                {
                    ((IClientChannel)com).Abort();
                }
                else
                {
                    ((ICommunicationObject)com).Close();
                }
            }
        }
        #endregion
    }

    #region 3. Interfaz
    /// <summary>
    /// COM interface listing the connection and contract operations. The AS_ methods are not
    /// declared here, but COM clients still reach them through the class's AutoDual class
    /// interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9055E1C-804B-4941-AE4A-5DA39A28135F")]
    public interface IKNmTelvelio
    {
        void Set_Appserver(string valueA, string valueB);
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        System.DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
        int Progreso(object pDataIn, out object pDataOut, out string pStError);
        int Procesar(object pDataIn, out object pDataOut, out string pStError);
    }
    #endregion
}
