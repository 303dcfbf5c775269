// App host (stubs/AppHost): the canvas that the platform hands a drawn view (GraphicsView) to draw on;
// it paints nothing and keeps the texts drawn. Text is measured at half the font size a character.
using System.Reflection;

namespace AppHost
{
    public class RecordingCanvas : DispatchProxy
    {
        public readonly List<string> Texts = new List<string>();

        public static ICanvas Create() => DispatchProxy.Create<ICanvas, RecordingCanvas>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case "DrawString": Texts.Add((string)args[0]); break;
                case "GetStringSize": return new SizeF(((string)args[0]).Length * (float)args[2] / 2, (float)args[2] * 1.2f);
            }
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
