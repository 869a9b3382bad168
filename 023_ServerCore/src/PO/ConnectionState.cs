using System;


namespace ServerCore.PO
{
    /// <summary>
    /// Lifecycle of a client connection, from accept to removal.
    /// </summary>
    public enum ConnectionState
    {
        Initial,            // 연결된 직후 상태

        Pending,            // 요청 처리중 상태
        Finished,           // 요청 처리 완료(답 결과 필요 없음.)

        Exception,          // 에러가 있는 상태.
        Delete,             // 삭제된 상태.
    }
}
