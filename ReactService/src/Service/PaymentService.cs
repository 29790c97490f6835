namespace ReactService.Service
{
    /// <summary>
    /// 打款服务. The trading window only keeps a field of this type and never calls it, so it
    /// offers no request yet.
    /// </summary>
    public class PaymentService
    {
    }
}
