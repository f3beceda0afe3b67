// Stand-in for the Firebase Cloud Messaging plugin: the game only imports the namespace.
namespace Firebase.Messaging
{
    public static class FirebaseMessaging { }
}
