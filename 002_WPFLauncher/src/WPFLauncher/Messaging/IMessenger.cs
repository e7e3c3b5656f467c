/*
 * Messenger contract for MvvmLight MessageBase messages. Recipients register an action per message
 * type, optionally with a token and optionally also receiving derived message types. Send delivers
 * a message by its type, by a target type, or together with a token. Unregister removes a
 * recipient entirely or narrowed by message type, token and action.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace WPFLauncher.Messaging
{
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : MessageBase;
        void Register<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : MessageBase;
        void Register<TMessage>(object recipient, object token, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : MessageBase;
        void Register<TMessage>(object recipient, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : MessageBase;
        void Send<TMessage>(TMessage message) where TMessage : MessageBase;
        void Send<TMessage, TTarget>(TMessage message) where TMessage : MessageBase;
        void Send<TMessage>(TMessage message, object token) where TMessage : MessageBase;
        void Unregister(object recipient);
        void Unregister<TMessage>(object recipient) where TMessage : MessageBase;
        void Unregister<TMessage>(object recipient, object token) where TMessage : MessageBase;
        void Unregister<TMessage>(object recipient, Action<TMessage> action) where TMessage : MessageBase;
        void Unregister<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : MessageBase;
    }
}
