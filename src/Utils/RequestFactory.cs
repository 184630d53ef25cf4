/*
 * Base for request factories: it keeps the page model for subclasses and a table that maps names
 * to actions.
 */
using System;
using System.Collections.Generic;
using DataTypes;
using Requests;

namespace Map.Utils
{
    public class RequestFactory
    {
        protected AppPageModel Model;

        public RequestFactory(AppPageModel model)
        {
            Model = model;
        }

        private readonly Dictionary<string, Action> actionDictionary = new Dictionary<string, Action>();

        public void AddListener(string listenFor, Action handler)
        {
            // Removing first lets a repeated name replace its earlier handler, instead of Add
            // throwing on the duplicate key.
            if (actionDictionary.ContainsKey(listenFor))
                actionDictionary.Remove(listenFor);
            actionDictionary.Add(listenFor, handler);
        }
    }
}
