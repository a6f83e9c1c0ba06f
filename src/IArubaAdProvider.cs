/*
 * A provider, identified by an ad type string, builds ads from a Hashtable payload and returns
 * each through a callback.
 */
using System;
using System.Collections;

public interface IArubaAdProvider
{
    string AdType { get; }
    void CreateAd(Hashtable Payload, Action<IArubaAd> CreateAdCallback);
}
