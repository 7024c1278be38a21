/* Stand-in for the Windows SDK's strsafe.h StringCbCopyA and StringCbCopyW. */
#include <stddef.h>
#include <stdint.h>

#define STRING_CB_COPY(name, type) \
    int name(type *dest, size_t cbDest, const type *src) { \
        size_t cch = cbDest / sizeof(type), i = 0; \
        if (cch == 0) \
            return (int)0x80070057; \
        for (; i < cch - 1 && src[i] != 0; i++) \
            dest[i] = src[i]; \
        dest[i] = 0; \
        return src[i] == 0 ? 0 : (int)0x8007007A; \
    }

STRING_CB_COPY(StringCbCopyA, char)
STRING_CB_COPY(StringCbCopyW, uint16_t)
