using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// The child components of a component, each made from the key the component keeps under the child's name.
    /// A child is kept while that key stays the same, so a caller may set the child's key and hand the child back.
    /// </summary>
    internal sealed class ChildLinks
    {
        private readonly Component m_Owner;
        private readonly Dictionary<string, KeyValuePair<int, Component>> m_Made = new Dictionary<string, KeyValuePair<int, Component>>();

        public ChildLinks(Component owner) { m_Owner = owner; }

        public T Get<T>(string moniker, string name) where T : class, IComponent
        {
            int key = Converter.CastToInt(m_Owner[name]);
            KeyValuePair<int, Component> made;
            if (!m_Made.TryGetValue(name, out made) || made.Key != key)
            {
                Component child = (Component)ComponentFactory.Create(moniker);
                child.Key = key;
                if (key != 0) child.LoadByKey();
                m_Made[name] = made = new KeyValuePair<int, Component>(key, child);
            }
            if (m_Owner[name] != null && !(m_Owner[name] is int)) m_Owner[name] = key;
            return made.Value as T;
        }

        public void Set(string name, IComponent child)
        {
            Component c = (Component)child;
            m_Owner[name] = c.Key;
            m_Made[name] = new KeyValuePair<int, Component>(c.Key, c);
        }
    }
}
