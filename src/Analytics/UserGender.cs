/*
 * Gender values for analytics, with None as the zero default.
 */
namespace Analytics {
    public enum UserGender {
        None = 0,
        Male = 1,
        Female = 2
    }
}
