/*
 * Encodes a texture as PNG, converts the bytes to Base64 text and passes the title, message and
 * that text to a static Java method through Unity's Android bridge.
 */
using UnityEngine;
using System;

namespace Services.API
{
    public class ShareAPI
    {
        public static void ShareImage(string title, string message, Texture2D texture)
        {
            byte[] bytes = texture.EncodeToPNG();
            string result = Convert.ToBase64String(bytes);
            AndroidJavaClass jc = new AndroidJavaClass("thecyravan.com.nativeshare.NativeShare");
            // The using block disposes the Java class reference after the call.
            using (jc)
            {
                jc.CallStatic("shareImage", new string[] { title, message, result });
            }
        }
    }
}
