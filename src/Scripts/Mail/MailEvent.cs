/*
 * Declares a UnityEvent subclass whose listeners receive one string argument.
 */
using UnityEngine.Events;

public class MailEvent : UnityEvent<string>
{
}
