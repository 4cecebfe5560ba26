// Stand-in for the Welririx platform's utility billing (Welririx.Billing): an account's service positions.
using System;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Billing
{
    /// <summary>An account's service at a position: when it started and stopped, and its move in and move out readings.</summary>
    public interface IAccountServicePosition : IComponent
    {
        DateTime StartDateTime { get; }
        DateTime StopDateTime { get; }
        int MoveInReading { get; }
        int MoveOutReading { get; }
    }

    public class AccountServicePosition : Component, IAccountServicePosition
    {
        public DateTime StartDateTime { get { return GetDate("StartDateTime"); } }
        public DateTime StopDateTime { get { return GetDate("StopDateTime"); } }
        public int MoveInReading { get { return GetInt("MoveInReading"); } }
        public int MoveOutReading { get { return GetInt("MoveOutReading"); } }
    }

    public interface IAccountServicePositionCollection : IComponent { }

    public class AccountServicePositionCollection : ComponentCollection, IAccountServicePositionCollection { }
}
