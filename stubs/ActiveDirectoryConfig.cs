// Stand-in for PqActiveDirectory, the maker's Active Directory library, which can't be had here.
// Search really searches a directory over LDAP: the server (host:port) comes from the environment
// variable GARMERIA_LDAP_SERVER; unset, the context itself is the server, as Active Directory's
// serverless bind does.
using System;
using System.Collections;
using System.DirectoryServices;

namespace PqActiveDirectory
{
    public class ActiveDirectoryConfig
    {
        // Adds one DirectoryEntry to results for each computer of the DNS domain context whose name
        // matches nameFilter (LDAP wildcards), and returns true. A directory that can't be reached
        // throws. The search binds as username with password, anonymously where both are null;
        // container is not used here.
        public bool Search(string context, string username, string password, string container, string nameFilter, ref ArrayList results, ref ArrayList searchProps)
        {
            string server = Environment.GetEnvironmentVariable("GARMERIA_LDAP_SERVER");
            string baseDn = "DC=" + context.Replace(".", ",DC=");

            DirectoryEntry root = new DirectoryEntry("LDAP://" + (string.IsNullOrEmpty(server) ? context : server) + "/" + baseDn, username, password);
            DirectorySearcher searcher = new DirectorySearcher(root, "(&(objectClass=computer)(name=" + nameFilter + "))");
            foreach (SearchResult result in searcher.FindAll())
            {
                results.Add(result.GetDirectoryEntry());
            }
            return true;
        }
    }
}
