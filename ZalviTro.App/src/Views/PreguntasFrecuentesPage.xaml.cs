/*
 * Shows a fixed list of frequently asked questions in a web view. The whole page is an HTML
 * document held in a local string and styled with Bootstrap loaded from a CDN. The document is
 * given to the web view as an HtmlWebViewSource each time the page appears, and a script inside it
 * switches the body to dark colours once it has loaded.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace ZalviTro.App.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PreguntasFrecuentesPage : ContentPage
    {
        public PreguntasFrecuentesPage()
        {
            // This builds the controls declared in XAML, including the web view named web that the
            // Appearing handler assigns.
            InitializeComponent();

            // The document has a header followed by a Bootstrap list group. Each entry holds a
            // bold question, its answer in small paragraphs, and in some cases a full-width remote
            // image. Each entry is an anchor with href "#", so tapping it only jumps within the
            // same document. The stylesheet and the script tags carry integrity hashes, so the web
            // view refuses those files if their content does not match. The inline style starts
            // the body white with black text. The .dark-mode class swaps those colours, and the
            // onload script toggles that class on the body. The heading already carries the class,
            // so it is dark from the start. The \r\n sequences only format the markup.
            var data = "<!DOCTYPE html>\r\n<html lang=\"en\">\r\n\r\n<head>\r\n    <meta charset=\"UTF-8\">\r\n    <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">\r\n    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\r\n    <title>Document</title>\r\n    <!-- CSS only -->\r\n    <link href=\"https://cdn.jsdelivr.net/npm/bootstrap@5.2.2/dist/css/bootstrap.min.css\" rel=\"stylesheet\"\r\n        integrity=\"sha384-Zenh87qX5JnK2Jl0vWa8Ck2rdkQ2Bzep5IDxbcnCeuOxjzrPF/et3URy9Bv1WTRi\" crossorigin=\"anonymous\">\r\n\r\n    <style>\r\n        body {\r\n            padding: 25px;\r\n            background-color: white;\r\n            color: black;\r\n            font-size: 25px;\r\n        }\r\n\r\n        .dark-mode {\r\n            background-color: black;\r\n            color: white;\r\n        }\r\n    </style>\r\n</head>\r\n\r\n<body class=\"container py-4\">\r\n    <div >\r\n        <header class=\"pb-3 mb-4 border-bottom\">\r\n            <a href=\"#\" class=\"d-flex align-items-center text-dark text-decoration-none\">\r\n                <h1 class=\"dark-mode\">\u00A0Preguntas Frecuentes</h1>\r\n            </a>\r\n        </header>\r\n    </div>\r\n\r\n    <div class=\"list-group\">\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n          <b>¿Cómo se descargan los videos?</b>\r\n          <p><small>Para descargar los videos hay que instalar el app WebVideoCaster y elegir la segunda opción para ver el video. Debes estar conectado a una red Wifi para esto.</small></p>\r\n          <img src=\"https://iili.io/y1uEZP.md.jpg\" style=\"width:100%; align-self: center;\">\r\n          <p><small>Elegir la opción \"Descargar\".</small></p>\r\n          <img src=\"https://iili.io/y1u0uV.md.jpg\" style=\"width:100%; align-self: center;\">\r\n          <p><small>Para ver el progreso o el archivo descargado ir a la opción de descargas en el menú.</small></p>\r\n          <img src=\"https://iili.io/y1u1wB.md.jpg\" style=\"width:100%; align-self: center;\">\r\n          <p><small>Una vez descargado el archivo podrás verlo con tu reproductor de video favorito o bien transmitirlo desde la misma app a tu smart t v.</small></p>\r\n        </a>\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n            <b>¿Me aparece un inicio de sesión?</b>\r\n            <img src=\"https://iili.io/y1uW6g.md.png\" style=\"width:100%; align-self: center;\">\r\n            <p><small>Por lo general esto aparece cuando te encuentras usando una red de América del Norte o una VPN, si estás usando la VPN sólo tienes que desactivarla.</small></p>\r\n        </a>\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n            <b>El video se pausa constantemente y sólo corre el audio</b>\r\n            <p><small>Esto será reparado en un futuro pero por el momento debes limpiar la data y el cache del app</small></p>\r\n            <img src=\"https://iili.io/y1uMn1.md.jpg\" style=\"width:100%; align-self: center;\">\r\n        </a>\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n            <b>El video se pausa constantemente y se queda cargando</b>\r\n            <p><small>Esto es por el ancho de banda o la disponibilidad del servidor elegido, si el video tiene servidores alternativos prueba en ellos. Esto se ve afectado por el horario, también puedes probar más tarde.</small></p>\r\n        </a>\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n            <b>El video no está disponible o dice que fue dado de baja por DMCA</b>\r\n            <img src=\"https://iili.io/y1uVMF.md.jpg\" style=\"width:100%; align-self: center;\">\r\n            <p><small>Puedes notificarme del problema enviándome un mensaje a soporte@contacto.example, se te atenderá lo más pronto posible.</small></p>\r\n        </a>\r\n        <a href=\"#\" class=\"list-group-item list-group-item-action\">\r\n            <b>No encuentro una película que deseo ver</b>\r\n            <p><small>Envíame el titulo y de ser posible el año de la película para poder subirla a soporte@contacto.example, se te atenderá lo más pronto posible.</small></p>\r\n        </a>\r\n      </div>\r\n</body>\r\n<!-- JavaScript Bundle with Popper -->\r\n<script src=\"https://cdn.jsdelivr.net/npm/bootstrap@5.2.2/dist/js/bootstrap.bundle.min.js\"\r\n    integrity=\"sha384-OERcA2EqjJCMA+/3y+gxIOqMEjwtxJY7qPCqsdltbNJuaOe923+mo//f6V8Qbsw3\"\r\n    crossorigin=\"anonymous\"></script>\r\n<script>\r\n    window.onload = function () {\r\n        var element = document.body;\r\n        element.classList.toggle(\"dark-mode\");\r\n    }\r\n</script>\r\n\r\n</html>";


            // The lambda captures data, so the string is built once in the constructor and reused
            // on every appearance.
            this.Appearing += (object sender, EventArgs args) =>
            {
                // Assigning a new source makes the web view render the document again each time
                // the page appears. No BaseUrl is set, which is why every image, stylesheet and
                // script in the document uses an absolute address.
                web.Source = new HtmlWebViewSource() { Html = data };
            };

        }
    }
}
