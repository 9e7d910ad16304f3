/*
 * Stand-in for the two servers of a data center (stubs/Lab): the storage cluster's management
 * groups behind Gauche (San.cs) and the vCenter management server (Vim*.cs, HTTPS), both playing
 * the one inventory file. LabHost.Start runs them in a process (tests); Main runs them as a
 * program: Lab.exe INVENTORY SANPORT [VIMPORT], port 0 taking a free one, no VIMPORT no vCenter;
 * it prints the ports it listens on and runs until killed or its standard input closes.
 */
using System;
using System.Collections.Generic;

namespace Lab
{
    public sealed class LabHost : IDisposable
    {
        public readonly Inventory Inventory;
        public readonly SanServer San;
        /// <summary>The vCenter server, or null when none was asked for.</summary>
        public readonly VimServer Vim;
        readonly List<IDisposable> m_servers = new List<IDisposable>();

        LabHost(Inventory inventory, int sanPort, int vimPort)
        {
            Inventory = inventory;
            San = new SanServer(inventory, sanPort);
            m_servers.Add(San);
            if (vimPort >= 0)
                m_servers.Add(Vim = new VimServer(inventory, vimPort));
        }

        /// <summary>Loads the inventory and starts the SAN server on 127.0.0.1 at sanPort (0: a free
        /// one, read back from SanPort). Point libGauche at it with LAB_SAN_PORT. With vimPort (0: a
        /// free one, read back from VimPort) the vCenter server starts too.</summary>
        public static LabHost Start(string inventoryPath, int sanPort, int vimPort = -1)
        {
            return new LabHost(Inventory.Load(inventoryPath), sanPort, vimPort);
        }

        public int SanPort { get { return San.Port; } }

        public int VimPort { get { return Vim.Port; } }

        public void Dispose()
        {
            foreach (IDisposable server in m_servers)
                server.Dispose();
        }

        static int Main(string[] args)
        {
            int sanPort, vimPort = -1;
            if (args.Length < 2 || !int.TryParse(args[1], out sanPort) || (args.Length > 2 && !int.TryParse(args[2], out vimPort)))
            {
                Console.Error.WriteLine("usage: Lab.exe INVENTORY SANPORT [VIMPORT]");
                return 2;
            }
            using (LabHost lab = Start(args[0], sanPort, vimPort))
            {
                Console.WriteLine("SAN 127.0.0.1:" + lab.SanPort);
                if (lab.Vim != null)
                    Console.WriteLine("VIM 127.0.0.1:" + lab.VimPort);
                Console.Out.Flush();
                while (Console.In.Read() >= 0) { }
            }
            return 0;
        }
    }
}
