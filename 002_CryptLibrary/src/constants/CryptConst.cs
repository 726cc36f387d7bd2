/*
 * Declares an empty public class in the constants namespace; it holds no values.
 */
namespace CryptLibrary.constants {
    public class CryptConst {
    }
}
