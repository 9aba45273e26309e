using System;
using System.Collections.Generic;
using EVL.Managers;
using EVL.Services;
using Melsatra;
using UnityEngine;

namespace EVL.Views
{
    /// <summary>
    /// A view with the services it uses; its subscriptions end when it is destroyed.
    /// </summary>
    public class BaseView : MonoBehaviour
    {
        private readonly List<IDisposable> _disposables = new List<IDisposable>();

        protected UserService UserService
        {
            get { return SC.Resolve<UserService>(); }
        }

        protected ViewManager ViewManager
        {
            get { return SC.Resolve<ViewManager>(); }
        }

        protected SoundManager SoundManager
        {
            get { return SC.Resolve<SoundManager>(); }
        }

        protected EffectManager EffectManager
        {
            get { return SC.Resolve<EffectManager>(); }
        }

        public void AddDisposable(IDisposable disposable)
        {
            _disposables.Add(disposable);
        }

        /// <summary>
        /// Shows the view's texts again in the language of the settings.
        /// </summary>
        public virtual void RefreshLanguage()
        {
        }

        protected virtual void OnDestroy()
        {
            _disposables.ForEach(x => x.Dispose());
            _disposables.Clear();
        }
    }
}
