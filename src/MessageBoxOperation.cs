/*
 * Lets a coroutine wait on a message box: MoveNext keeps returning true until isDone is set, and
 * result carries a MessageBoxResult.
 */
using System;
using UnityEngine;

public class MessageBoxOperation : System.Collections.IEnumerator
{
    public Boolean isDone { get; set; }
    public MessageBoxResult result { get; set; }
    
    public Boolean IsDone()
    {
        return this.isDone;
    }

    public object Current 
	{
		get { return null; }
	}

	public bool MoveNext()
	{
		return !IsDone();
	}
 
	public void Reset() 
	{
			
	}
}
