/*
 * Component whose Start, Update and Main methods are empty; it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class button_yellow : MonoBehaviour
{
    public button_yellow()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
