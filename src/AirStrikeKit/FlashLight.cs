/*
 * Fades a Light by LightMult intensity units per second and restores the intensity read in Awake
 * each time the object is enabled, so every re-enable starts from full brightness again.
 */
using UnityEngine;

namespace AirStrikeKit
{
    [RequireComponent(typeof(Light))]
    public class FlashLight : MonoBehaviour
    {
        
        private float lightIntenTmp;
        public float    LightMult=2;

        void Awake()
        {
                if(!GetComponent<Light>())
                        return;
                lightIntenTmp=GetComponent<Light>().intensity;
        }

        void OnEnable()
        {
                GetComponent<Light>().intensity=lightIntenTmp;
        }

        void Update()
        {
                if(!GetComponent<Light>())
                        return;
                GetComponent<Light>().intensity-=(LightMult*Time.deltaTime);
        }
    }
}
