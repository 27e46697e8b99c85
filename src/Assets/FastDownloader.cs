using UnityEngine;

// The type of GenericDownloader.control: a downloader component that a scene may hold.
public class FastDownloader : MonoBehaviour
{
}
