/*
 * Keeps this object at a fixed horizontal offset from a target. Start records the x distance once,
 * and each Update moves to the target's x plus that distance, leaving y and z unchanged.
 */
using UnityEngine;

public class SeguimientoCamara : MonoBehaviour {

    public GameObject objetoDestino;
    private float distanciaObjetivo;
    Camera camera;
    // Use this for initialization
    void Start()
    {

        distanciaObjetivo = transform.position.x - objetoDestino.transform.position.x;

        camera = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        float objetoX = objetoDestino.transform.position.x;
        Vector3 pos = transform.position;
        pos.x = objetoX + distanciaObjetivo;
        transform.position = pos;

    }
}
