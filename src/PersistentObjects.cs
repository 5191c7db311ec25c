/*
 * The first instance to wake keeps its listed objects across scene loads. Every later instance
 * destroys its own listed copies, because the static flag is shared by all instances.
 */
using UnityEngine;

public class PersistentObjects : MonoBehaviour
{
		public GameObject[] DontDestroyObjects;
		private static bool isExist = false;

		void Awake ()
		{

				if (!isExist) {
						for (int i = 0; i < DontDestroyObjects.Length; i++) {
								DontDestroyOnLoad (DontDestroyObjects [i]);
						}
						isExist = true;
				} else {
						for (int i = 0; i < DontDestroyObjects.Length; i++) {
								Destroy (DontDestroyObjects [i]);
						}
				}

		}
}
