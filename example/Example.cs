// What a COM caller does with KNmTelvelioBD.KNmTelvelio: example.exe HOST PORT USER
using System;
using KNmTelvelioBD;

class Example
{
    static void Main(string[] args)
    {
        KNmTelvelio appServer = new KNmTelvelio();
        appServer.Set_Appserver(args[0], args[1]);

        object dataOut;
        string error;
        // ProgramLogin has to come first, because the server turns down other calls in a session
        // until a user has logged in. The user name from args[2] is the first element.
        int login = appServer.ProgramLogin(new object[] { args[2] }, out dataOut, out error);
        Console.WriteLine("ProgramLogin: " + login + " " + string.Join(",", (object[])dataOut));

        int errorCount;
        object ownerData = null;
        object applied = appServer.AS_ApplyUpdates("Clientes", "1;Ana;Bogota", -1, out errorCount, ref ownerData);
        // A null answer from the server reaches the caller as DBNull, so it is printed as Null.
        Console.WriteLine("AS_ApplyUpdates: " + (applied is DBNull ? "Null" : applied) + ", errors " + errorCount);

        int recsOut;
        object parameters = "Ana";
        // The parameters are passed as a single string, not an array, and the call hands back
        // ownerData filled from the server's answer.
        object records = appServer.AS_GetRecords("Clientes", -1, out recsOut, 0, "", ref parameters, ref ownerData);
        Console.WriteLine("AS_GetRecords: " + records + ", records " + recsOut + ", owner data " + ownerData);

        Console.WriteLine("BuscarFechaServidor: " + appServer.BuscarFechaServidor());

        int sql = appServer.EjecutarSQL(new object[] { "SELECT * FROM Clientes" }, out dataOut, out error);
        Console.WriteLine("EjecutarSQL: " + sql + " " + string.Join(",", (object[])dataOut));

        appServer.Dispose();
    }
}
