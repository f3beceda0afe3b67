/*
 * Tests connectivity by trying to open a fixed web address.
 */
using UnityEngine;
using System.Net;

public static class Net
{
    public static bool HasInternet () {
        // Blocks the calling thread until the request ends. Any exception, such as a timeout or a
        // DNS failure, counts as offline.
        try {
            using (WebClient client = new WebClient())
                using (client.OpenRead ("http://www.google.com")) {
                return true;
            }
        } catch {
            return false;
        }
    }
}
