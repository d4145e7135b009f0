/*
 * Base class for a product activation: a subclass supplies the license state, the days left and
 * the key, and may override Initialize, Activate and IsKeyValid. Listeners registered here are
 * told through RaiseChanged and RaiseFailed.
 */
using System;
using System.Runtime.CompilerServices;

public abstract class ActivationBase
{
	private EventHandler changedHandlers;
	private EventHandler failedHandlers;

	protected ActivationBase()
	{
	}

	/// <summary>
	/// Synchronized locks on this instance, so adding and removing listeners on the same object
	/// happen one at a time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddChangedListener(EventHandler handler)
	{
		changedHandlers += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveChangedListener(EventHandler handler)
	{
		changedHandlers -= handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddFailedListener(EventHandler handler)
	{
		failedHandlers += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveFailedListener(EventHandler handler)
	{
		failedHandlers -= handler;
	}

	public abstract LicenseState State { get; }

	public abstract int DaysLeft { get; }

	public abstract string ActivationKey { get; }

	public virtual void Initialize()
	{
	}

	public virtual void Activate(string key)
	{
	}

	public virtual bool IsKeyValid(string key)
	{
		// The base accepts every key, null and empty included, until a subclass overrides this.
		return true;
	}

	/// <summary>
	/// Calls each changed listener with this object and an empty EventArgs; with no listener,
	/// nothing happens.
	/// </summary>
	protected void RaiseChanged()
	{
		if (changedHandlers != null)
		{
			changedHandlers(this, new EventArgs());
		}
	}

	protected void RaiseFailed()
	{
		if (failedHandlers != null)
		{
			failedHandlers(this, new EventArgs());
		}
	}
}
