using UnityEngine;

namespace Stores
{
    /// <summary>
    /// The premium upgrade store. Its behaviour belongs to the premium upgrade work (job 7).
    /// </summary>
    public class PremiumStore : MonoBehaviour
    {
    }
}
