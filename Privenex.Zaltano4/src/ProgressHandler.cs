/*
 * Broadcasts a progress percentage to observers. Subscribe registers an observer and sends it the
 * latest value, and ReportProgress stores each new value and pushes it to every registered
 * observer. Disposing the returned Unsubscriber removes the observer from the shared list.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4
{
	/// <summary>
	/// Porcentaje 0-100
	/// </summary>
	public class ProgressHandler : IObservable<int>
	{
		private class Unsubscriber : IDisposable
		{
			private readonly List<IObserver<int>> observers;
			private readonly IObserver<int> observer;

			public Unsubscriber(List<IObserver<int>> observers, IObserver<int> observer)
			{
				this.observers = observers;
				this.observer = observer;
			}
			public void Dispose()
			{
				if (observers.Contains(this.observer))
				{
					observers.Remove(this.observer);
				}
			}
		}
		
		private readonly List<IObserver<int>> observers = new List<IObserver<int>>();

		private int currentProgress;

		public IDisposable Subscribe(IObserver<int> observer)
		{
			if (observer == null)
				throw new ArgumentNullException("observer");

			if (!observers.Contains(observer))
			{
				observers.Add(observer);

				// A new subscriber gets the last reported value at once, or 0 before any report; a
				// repeated subscription gets nothing.
				observer.OnNext(currentProgress);
			}

			return new Unsubscriber(observers, observer);
		}

		/// <summary>
		/// value = Porcentaje 0-100
		/// </summary>
		public void ReportProgress(int value)
		{
			currentProgress = value;

			// Iterating over a copy lets an observer unsubscribe inside OnNext without breaking
			// the loop.
			foreach (IObserver<int> observer in observers.ToArray())
			{
				observer.OnNext(currentProgress);
			}
		}
	}
}
