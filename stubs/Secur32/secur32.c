/*
 * Stand-in for secur32.dll, the Windows security package interface (SSPI), built as libsecur32.so,
 * the name Mono probes for DllImport("secur32.dll"). It offers the Negotiate package with the
 * outbound credentials of the user running the process, and only the calls MelroRio's SSPIHelper
 * makes. Its tokens are ASCII text that the Lab's LoginBySSPI reads: the first
 * InitializeSecurityContextW (no context yet) gives "STANDIN-NEGOTIATE <user>" and
 * SEC_I_CONTINUE_NEEDED; the next, given "STANDIN-CHALLENGE <nonce>", gives
 * "STANDIN-AUTHENTICATE <user> <nonce>" and SEC_E_OK. <user> is the effective user's login name.
 * Windows types keep their Windows sizes (ULONG is 32 bits, handles are two pointer-sized words).
 */
#include <pwd.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int32_t SECURITY_STATUS;
typedef uint32_t ULONG;
typedef struct { uintptr_t dwLower, dwUpper; } SecHandle;
typedef struct { ULONG cbBuffer, BufferType; void *pvBuffer; } SecBuffer;
typedef struct { ULONG ulVersion, cBuffers; SecBuffer *pBuffers; } SecBufferDesc;

#define SEC_E_OK                  ((SECURITY_STATUS)0x00000000)
#define SEC_I_CONTINUE_NEEDED     ((SECURITY_STATUS)0x00090312)
#define SEC_E_INSUFFICIENT_MEMORY ((SECURITY_STATUS)0x80090300)
#define SEC_E_INVALID_HANDLE      ((SECURITY_STATUS)0x80090301)
#define SEC_E_SECPKG_NOT_FOUND    ((SECURITY_STATUS)0x80090305)
#define SEC_E_INVALID_TOKEN       ((SECURITY_STATUS)0x80090308)
#define SEC_E_NO_CREDENTIALS      ((SECURITY_STATUS)0x8009030E)
#define SEC_E_BUFFER_TOO_SMALL    ((SECURITY_STATUS)0x80090321)
#define SECPKG_CRED_OUTBOUND      2
#define SECBUFFER_TOKEN           2
#define ISC_REQ_ALLOCATE_MEMORY   0x100
#define ISC_RET_ALLOCATED_MEMORY  0x100

#define CRED_MAGIC 0x43524544u  /* dwUpper of a credentials handle */
#define CTXT_MAGIC 0x43545854u  /* dwUpper of a context handle */
#define CHALLENGE "STANDIN-CHALLENGE "

struct cred { char user[256]; };
struct ctxt { int done; };

static SecBuffer *token_buffer(SecBufferDesc *desc)
{
    for (ULONG i = 0; desc && i < desc->cBuffers; i++)
        if ((desc->pBuffers[i].BufferType & 0xFFFF) == SECBUFFER_TOKEN)
            return &desc->pBuffers[i];
    return NULL;
}

SECURITY_STATUS AcquireCredentialsHandleW(const uint16_t *principal, const uint16_t *package, ULONG credentialUse,
    void *logonId, void *authData, void *getKeyFn, void *getKeyArgument, SecHandle *credential, int64_t *expiry)
{
    const char *name = "Negotiate";
    for (; package && *name && *package == (uint16_t)*name; package++, name++) { }
    if (!package || *package || *name)
        return SEC_E_SECPKG_NOT_FOUND;
    struct passwd *pw = getpwuid(geteuid());
    if (!(credentialUse & SECPKG_CRED_OUTBOUND) || !pw)
        return SEC_E_NO_CREDENTIALS;
    struct cred *c = calloc(1, sizeof *c);
    if (!c)
        return SEC_E_INSUFFICIENT_MEMORY;
    snprintf(c->user, sizeof c->user, "%s", pw->pw_name);
    credential->dwLower = (uintptr_t)c;
    credential->dwUpper = CRED_MAGIC;
    if (expiry)
        *expiry = INT64_MAX;
    return SEC_E_OK;
}

SECURITY_STATUS InitializeSecurityContextW(SecHandle *credential, SecHandle *context, const uint16_t *targetName,
    ULONG contextReq, ULONG reserved1, ULONG targetDataRep, SecBufferDesc *input, ULONG reserved2,
    SecHandle *newContext, SecBufferDesc *output, ULONG *contextAttr, int64_t *expiry)
{
    if (!credential || credential->dwUpper != CRED_MAGIC || (context && context->dwUpper != CTXT_MAGIC))
        return SEC_E_INVALID_HANDLE;
    struct cred *c = (struct cred *)credential->dwLower;
    struct ctxt *x = context ? (struct ctxt *)context->dwLower : NULL;
    SecBuffer *in = token_buffer(input), *out = token_buffer(output);
    char token[512];
    int len;
    if (!out)
        return SEC_E_INVALID_TOKEN;
    if (!x)
        len = snprintf(token, sizeof token, "STANDIN-NEGOTIATE %s", c->user);
    else if (!x->done && in && in->cbBuffer > strlen(CHALLENGE) && in->cbBuffer < 256 && !memcmp(in->pvBuffer, CHALLENGE, strlen(CHALLENGE)))
        len = snprintf(token, sizeof token, "STANDIN-AUTHENTICATE %s %.*s", c->user,
            (int)(in->cbBuffer - strlen(CHALLENGE)), (const char *)in->pvBuffer + strlen(CHALLENGE));
    else
        return SEC_E_INVALID_TOKEN;
    if (contextReq & ISC_REQ_ALLOCATE_MEMORY) {
        if (!(out->pvBuffer = malloc(len)))
            return SEC_E_INSUFFICIENT_MEMORY;
    } else if (out->cbBuffer < (ULONG)len)
        return SEC_E_BUFFER_TOO_SMALL;
    if (!x && !(x = calloc(1, sizeof *x))) {
        if (contextReq & ISC_REQ_ALLOCATE_MEMORY)
            free(out->pvBuffer);
        return SEC_E_INSUFFICIENT_MEMORY;
    }
    memcpy(out->pvBuffer, token, len);
    out->cbBuffer = len;
    if (contextAttr)
        *contextAttr = (contextReq & ISC_REQ_ALLOCATE_MEMORY) ? ISC_RET_ALLOCATED_MEMORY : 0;
    if (expiry)
        *expiry = INT64_MAX;
    newContext->dwLower = (uintptr_t)x;
    newContext->dwUpper = CTXT_MAGIC;
    return context ? (x->done = 1, SEC_E_OK) : SEC_I_CONTINUE_NEEDED;
}

SECURITY_STATUS DeleteSecurityContext(SecHandle *context)
{
    if (!context || context->dwUpper != CTXT_MAGIC)
        return SEC_E_INVALID_HANDLE;
    free((void *)context->dwLower);
    context->dwUpper = 0;
    return SEC_E_OK;
}

SECURITY_STATUS FreeCredentialsHandle(SecHandle *credential)
{
    if (!credential || credential->dwUpper != CRED_MAGIC)
        return SEC_E_INVALID_HANDLE;
    free((void *)credential->dwLower);
    credential->dwUpper = 0;
    return SEC_E_OK;
}

SECURITY_STATUS FreeContextBuffer(void *buffer)
{
    free(buffer);
    return SEC_E_OK;
}
