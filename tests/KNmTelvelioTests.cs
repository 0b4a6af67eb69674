/*
 * Each test logs in through Login and then checks the shapes that KNmTelvelio gives a COM caller.
 * A null result arrives as DBNull, AS_GetRecords clears its ref parameters to an empty string,
 * scalar inputs arrive as arrays, and server faults surface as COMException. Provider data and
 * params sit in static dictionaries of the service inside this test process. They therefore
 * outlive a host that is aborted and reopened on the same port, and the reconnect test depends on
 * that.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KNmTelvelioBD;
using KNmTelvelioServer;
using Xunit;

// Each test drives KNmTelvelio as a COM caller does, against the stand-in service opened on a
// free loopback port.
public class KNmTelvelioTests : IDisposable
{
    /// <summary>
    /// The port is chosen once in the constructor and reused by every reopened host, so the address
    /// given to the client stays valid after a drop.
    /// </summary>
    readonly int port;
    ServiceHost host;
    readonly KNmTelvelio appServer = new KNmTelvelio();
    /// <summary>
    /// These are shared out and ref slots. ownerData starts as null and carries over from one call
    /// to the next within a test.
    /// </summary>
    object dataOut;
    string error;
    int count;
    object ownerData;

    public KNmTelvelioTests()
    {
        // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped
        // straight away so the service host can bind to that number.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        host = KNmTelvelioService.Open(port);
    }

    public void Dispose()
    {
        appServer.Dispose();
        host.Abort();
    }

    int Login(string user)
    {
        // The host and port are set before every login, since the client needs them before any
        // call can reach the server.
        appServer.Set_Appserver("localhost", port.ToString());
        return appServer.ProgramLogin(new object[] { user }, out dataOut, out error);
    }

    object GetRecords(string provider, object parameters)
    {
        // The call passes Count -1, Options 0 and a null CommandText. Whatever parameters go in,
        // the check below expects the ref Params to come back as an empty string.
        object value = appServer.AS_GetRecords(provider, -1, out count, 0, null, ref parameters, ref ownerData);
        Assert.Equal("", parameters);
        return value;
    }

    [Fact]
    public void ProgramLoginAnswersTheUserOrTheServersError()
    {
        Assert.Equal(0, Login("ana"));
        Assert.Equal(new object[] { "ana" }, dataOut);
        Assert.Equal(1, appServer.ProgramLogin(new object[] { "" }, out dataOut, out error));
        Assert.Equal("No user given", error);
    }

    [Fact]
    public void SavedProviderDataIsReadBack()
    {
        Login("ana");
        // The service returns null here, and KNmTelvelio turns that into DBNull.Value.
        Assert.Equal(DBNull.Value, appServer.AS_ApplyUpdates("Clientes", "1;Ana", 0, out count, ref ownerData));
        Assert.Equal("1;Ana", GetRecords("Clientes", "Ana"));
        // The service always reports exactly one record in RecsOut.
        Assert.Equal(1, count);
        Assert.Equal("1;Ana", appServer.AS_RowRequest("Clientes", "1", 0, ref ownerData));
        Assert.Contains("Clientes", ((string)appServer.AS_GetProviderNames()).Split(','));
    }

    [Fact]
    public void ExecuteKeepsParamsAndDataRequestSendsData()
    {
        Login("ana");
        object parameters = "nomina";
        appServer.AS_Execute("Nomina", "UPDATE", ref parameters, ref ownerData);
        Assert.Equal("nomina", appServer.AS_GetParams("Nomina", ref ownerData));
        // The service joins the elements it receives with commas, so { "a", 2 } comes back as a,2.
        Assert.Equal("a,2", appServer.AS_DataRequest("Nomina", new object[] { "a", 2 }));
    }

    [Fact]
    public void ServerDateAndCompanyReachGeneric()
    {
        Login("ana");
        Assert.True(Math.Abs((appServer.BuscarFechaServidor() - DateTime.Now).TotalMinutes) < 1);
        appServer.AsignaEmpresa(new object[] { "E01" });
        // Generic returns the input length, which is 2. Its output puts the session's user and
        // company in front of the input: ana, E01, x, 5.
        Assert.Equal(2, appServer.Generic(new object[] { "x", 5 }, out dataOut));
        Assert.Equal(new object[] { "ana", "E01", "x", 5 }, dataOut);
    }

    [Fact]
    public void EjecutarSQLAnswersTheStatement()
    {
        Login("ana");
        Assert.Equal(0, appServer.EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out error));
        Assert.Equal(new object[] { "SELECT 1" }, dataOut);
    }

    [Fact]
    public void ProcessMovesOnAndRMTCountsItems()
    {
        Login("ana");
        Assert.Equal(0, appServer.Procesar(new object[] { "liquidar" }, out dataOut, out error));
        Assert.Equal(0, appServer.Progreso(new object[] { "liquidar" }, out dataOut, out error));
        // Procesar sets liquidar to 0, and Progreso adds 50, capped at 100, which gives 50.
        Assert.Equal(new object[] { "liquidar", 50 }, dataOut);
        Assert.Equal(3, appServer.GenerarRMT(new object[] { 1, 2, 3 }));
    }

    [Fact]
    public void ProgramPathsAndOutputs()
    {
        Login("ana");
        appServer.BuscarPathProgramaArreglo(new object[] { "p1", "p2" }, "c:/kactus", "A", "ana", out dataOut);
        Assert.Equal(new object[] { "c:/kactus/p1", "c:/kactus/p2" }, dataOut);
        appServer.ActualizarSalidas("p1");
    }

    [Fact]
    public void ReconnectsAndLogsInAgainAfterTheServerDrops()
    {
        Login("ana");
        // The private field com holds the channel in use before the drop. It is read here so its
        // state can be checked after the reconnect.
        object dropped = typeof(KNmTelvelio).GetField("com", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(appServer);
        appServer.AS_ApplyUpdates("Reconnect", "kept", 0, out count, ref ownerData);
        host.Abort();
        host = KNmTelvelioService.Open(port);
        // The reopened host starts a new session with no user, so this passes only if KNmTelvelio
        // opens a new channel and logs in again. The value is still there because Data is static.
        Assert.Equal("kept", GetRecords("Reconnect", "x"));
        Assert.Equal(CommunicationState.Closed, ((ICommunicationObject)dropped).State);
        // A second drop shows that reconnecting works more than once in the same client.
        host.Abort();
        host = KNmTelvelioService.Open(port);
        Assert.Equal(0, appServer.EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out error));
    }

    [Fact]
    public void ErrorsReachTheCallerAsCOMException()
    {
        // This call comes before Set_Appserver and ProgramLogin have run, and it still surfaces as
        // a COMException.
        Assert.Throws<COMException>(() => appServer.BuscarFechaServidor());
        Login("ana");
        // The FaultException text from the service becomes the COMException message.
        Assert.Equal("Nothing kept for provider Nadie", Assert.Throws<COMException>(() => GetRecords("Nadie", "")).Message);
        Assert.Equal("Empty program code", Assert.Throws<COMException>(() => appServer.ActualizarSalidas("")).Message);
    }

    [Fact]
    public void ScalarsAndDBNullAreSentAsOneElementArrays()
    {
        Login("ana");
        appServer.AS_ApplyUpdates("Reglas", "r", 0, out count, ref ownerData);
        GetRecords("Reglas", 5);
        // The server joins the Params it receives, so 5 arriving as "5" shows the scalar was
        // wrapped in a one-element array.
        Assert.Equal("5", ownerData);
        GetRecords("Reglas", DBNull.Value);
        // DBNull goes out as a one-element array whose element joins to an empty string.
        Assert.Equal("", ownerData);
        GetRecords("Reglas", new object[] { "a", "b" });
        Assert.Equal("a,b", ownerData);
        Assert.Equal("", appServer.AS_DataRequest("Reglas", DBNull.Value));
        Assert.Equal(1, appServer.Generic(DBNull.Value, out dataOut));
        // Generic returned 1, so DBNull was sent as one element, and it comes back as "". Company
        // is null because AsignaEmpresa was not called in this session.
        Assert.Equal(new object[] { "ana", null, "" }, dataOut);
    }
}
