// Stand-in for the VSTO runtime's add-in classes (Microsoft.Office.Tools, Microsoft.Office.Tools.Word,
// Microsoft.VisualStudio.Tools.Applications.Runtime): the host starts an add-in through IEntryPoint as
// VSTO does, and the add-in gets its host objects, task panes and ribbon factory from here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>What the host calls to start an add-in, in this order.</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void FinishInitialization();
    }
}

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase : IEntryPoint
    {
        private readonly IServiceProvider _serviceProvider;

        protected AddInBase(Word.ApplicationFactory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        protected virtual void Initialize() { }

        protected virtual void FinishInitialization() => OnStartup();

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected T GetHostItem<T>(Type type, string cookie) => (T)_serviceProvider.GetService(type);

        void IEntryPoint.Initialize()
        {
            Initialize();
            // VSTO creates every ribbon class of the add-in's assembly after the add-in's initialization.
            foreach (var ribbonType in GetType().Assembly.GetTypes().Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract))
            {
                Activator.CreateInstance(ribbonType);
            }
        }

        void IEntryPoint.FinishInitialization() => FinishInitialization();
    }

    public sealed class CustomTaskPane
    {
        private bool _visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }
        public string Title { get; }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;
    }

    public sealed class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> _panes = new List<CustomTaskPane>();

        public event EventHandler<CustomTaskPane> PaneAdded;

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane(control, title);
            _panes.Add(pane);
            PaneAdded?.Invoke(this, pane);
            return pane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => _panes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Microsoft.Office.Tools.Word
{
    /// <summary>Created by the host; hands the add-in its ribbon factory and task pane collection.</summary>
    public class ApplicationFactory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();

        public RibbonFactory GetRibbonFactory() => _ribbonFactory;

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object container, string name, string identifier, object addIn)
            => CustomTaskPanes;
    }
}
