using System;

namespace SmartAudio.Core.Handlers.Containers
{
    /// <summary>
    /// Adds child handlers to a container through the container's own items.
    /// </summary>
    public class ContainmentController<T>
    {
        #region Declarations...
        private readonly IHandlerContainer<T> _container;
        #endregion

        public ContainmentController(IHandlerContainer<T> container)
        {
            _container = container;
        }

        /// <summary>
        /// Turns a handler into an item of the container and adds it.
        /// </summary>
        public void AddChild(Object value)
        {
            Handler handler = value as Handler;
            if (handler != null)
            {
                _container.AddChildItem(_container.CreateChildItem(handler));
            }
        }
    }
}
