using System;

namespace SmartAudio.Core.Handlers.Containers
{
    /// <summary>
    /// A handler that holds the pages of its children as items of type <typeparamref name="T"/>.
    /// </summary>
    public interface IHandlerContainer<T>
    {
        /// <summary>
        /// Wraps a child handler in an item.
        /// </summary>
        T CreateChildItem(Handler handler);

        /// <summary>
        /// Adds the item to the container.
        /// </summary>
        Boolean AddChildItem(T handler);
    }
}
