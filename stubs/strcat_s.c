/* Stand-in for strcat_s of the Microsoft C runtime, which the C library here lacks: appends src to
   the null-terminated text in dest, whose capacity is size bytes with the terminator. It returns 0,
   EINVAL for a null pointer, a zero size or an unterminated dest, and ERANGE, leaving dest empty,
   when the result does not fit. */
#include <errno.h>
#include <string.h>

int strcat_s(char *dest, size_t size, const char *src)
{
    if (dest == NULL || size == 0)
        return EINVAL;
    if (src == NULL) {
        dest[0] = 0;
        return EINVAL;
    }
    size_t used = strnlen(dest, size);
    if (used == size) {
        dest[0] = 0;
        return EINVAL;
    }
    size_t added = strlen(src);
    if (added >= size - used) {
        dest[0] = 0;
        return ERANGE;
    }
    memcpy(dest + used, src, added + 1);
    return 0;
}
