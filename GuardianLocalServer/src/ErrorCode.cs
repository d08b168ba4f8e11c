/*
 * Numeric result codes: zero for success, 0x01xx for authentication outcomes, 0x02xx for account
 * and websocket failures, and 0x10xx for bad request data and internal server errors.
 */
namespace GuardianLocalServer {
    internal enum ErrorCode {
        SUCCESS                 = 0,
        AUTH_WAIT               = 0x0100,
        AUTH_CANCELED           = 0x0101,
        AUTH_SUCCESS            = 0x0102,
        AUTH_NOCHANNEL			= 0x0103,
        AUTH_UNKNOWN            = 0x0104,
        AUTH_TIMEOUT			= 0x0105,
        AUTH_FAILED				= 0x0106,
        ACCOUNT_DUPLICATE       = 0x0200,
        ACCOUNT_ADD_FAILED      = 0x0202,
        ACCOUNT_INVALID_PASSWORD= 0x0203,
        WEBSOCKET_FAILED		= 0x0201,
        InvalidRequestData		= 0x1000,
        InternalServerError		= 0x1001
    }
}
