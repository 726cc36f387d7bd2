/*
 * Declares an empty public class with no members in the library's root namespace.
 */
namespace CryptLibrary {
    public class Class1 {
    }
}
