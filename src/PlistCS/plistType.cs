/*
 * Names three plist formats a caller can choose from: Auto, Binary and Xml.
 */
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace PlistCS {
    public enum plistType {
        Auto,
        Binary,
        Xml
    }
}
