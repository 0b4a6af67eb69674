// Stand-in for the application server that KNmTelvelio calls over WCF. It hosts the project's
// contract IKNmTelvelioWCF on net.tcp and answers only from what the calls send and store.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using KNmTelvelioBD.ServiceReference;

namespace KNmTelvelioServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KNmTelvelioService : IKNmTelvelioWCF
    {
        static readonly Dictionary<string, object> Data = new Dictionary<string, object>();
        static readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        readonly Dictionary<string, int> processes = new Dictionary<string, int>();
        readonly List<string> salidas = new List<string>();
        string user, company;

        public static ServiceHost Open(int port)
        {
            ServiceHost host = new ServiceHost(typeof(KNmTelvelioService));
            host.AddServiceEndpoint(typeof(IKNmTelvelioWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://localhost:" + port + "/IKNmTelvelioWCF");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8523;
            Open(port);
            Console.WriteLine("KNmTelvelioServer listening on net.tcp://localhost:" + port + "/IKNmTelvelioWCF");
            Thread.Sleep(Timeout.Infinite);
        }

        void RequireLogin()
        {
            if (user == null) throw new FaultException("No ProgramLogin in this session");
        }

        static object Kept(Dictionary<string, object> store, string ProviderName)
        {
            lock (store)
            {
                if (!store.ContainsKey(ProviderName)) throw new FaultException("Nothing kept for provider " + ProviderName);
                return store[ProviderName];
            }
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            RequireLogin();
            lock (Data) Data[ProviderName] = Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            RequireLogin();
            RecsOut = 1;
            OwnerData = string.Join(",", Params);
            return Kept(Data, ProviderName);
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            RequireLogin();
            return string.Join(",", Data);
        }

        public object AS_GetProviderNames()
        {
            RequireLogin();
            lock (Data) return string.Join(",", Data.Keys);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            RequireLogin();
            return Kept(Params, ProviderName);
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            RequireLogin();
            return Kept(Data, ProviderName);
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            RequireLogin();
            lock (KNmTelvelioService.Params) KNmTelvelioService.Params[ProviderName] = Params;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = null;
            pStError = null;
            if (pDataIN == null || pDataIN.Length == 0 || string.IsNullOrEmpty(pDataIN[0] as string))
            {
                pStError = "No user given";
                return 1;
            }
            user = (string)pDataIN[0];
            pDataOUT = new object[] { user };
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            RequireLogin();
            List<object> output = new List<object> { user, company };
            output.AddRange(pDataIN);
            pDataOUT = output.ToArray();
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            RequireLogin();
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            RequireLogin();
            if (string.IsNullOrEmpty(pStCodProg)) throw new FaultException("Empty program code");
            salidas.Add(pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            RequireLogin();
            pDataOUT = Array.ConvertAll(pArrPrograma, program => (object)(pStParams + "/" + program));
        }

        public int GenerarRMT(object[] pDataIN)
        {
            RequireLogin();
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            RequireLogin();
            company = (string)pDataIN[0];
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            RequireLogin();
            pDataOUT = null;
            pStError = null;
            string statement = pDataIN[0] as string;
            if (string.IsNullOrEmpty(statement))
            {
                pStError = "Empty SQL statement";
                return 1;
            }
            pDataOUT = new object[] { statement };
            return 0;
        }

        public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            RequireLogin();
            pDataOut = null;
            pStError = null;
            string name = (string)pDataIn[0];
            if (!processes.ContainsKey(name))
            {
                pStError = "Unknown process " + name;
                return 1;
            }
            processes[name] = Math.Min(processes[name] + 50, 100);
            pDataOut = new object[] { name, processes[name] };
            return 0;
        }

        public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            RequireLogin();
            string name = (string)pDataIn[0];
            processes[name] = 0;
            pDataOut = new object[] { name };
            pStError = null;
            return 0;
        }
    }
}
