using System;
using System.Collections.Concurrent;
using FFImageLoading;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace App.Services
{
    /// <summary>
    /// Servicio para gestionar la caché de imágenes y manejar imágenes que no están disponibles temporalmente
    /// </summary>
    public static class ImageCacheService
    {
        /// <summary>
        /// Each URL maps to the local time of its most recent failure, and the concurrent
        /// dictionary allows calls from any thread.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> _errorCache = new ConcurrentDictionary<string, DateTime>();
        private static readonly TimeSpan _errorCacheDuration = TimeSpan.FromMinutes(30); // Cachear errores por 30 minutos
        
        /// <summary>
        /// Verifica si una URL de imagen está en el caché de errores recientes
        /// </summary>
        /// <param name="url">URL de la imagen</param>
        /// <returns>True si la imagen está en el caché de errores y aún está dentro del período de validez</returns>
        public static bool IsImageTemporarilyUnavailable(string url)
        {
            // Blank URLs are never stored, so they are always reported as available.
            if (string.IsNullOrWhiteSpace(url)) return false;
            
            if (_errorCache.TryGetValue(url, out var lastErrorTime))
            {
                var timeElapsed = DateTime.Now - lastErrorTime;
                // The comparison is strict, so an entry exactly 30 minutes old already counts as
                // expired.
                if (timeElapsed < _errorCacheDuration)
                {
                    return true; // Imagen marcada como no disponible y el error es reciente
                }
                else
                {
                    // El error expiró, eliminar del caché
                    _errorCache.TryRemove(url, out _);
                }
            }
            
            return false;
        }

        /// <summary>
        /// Marca una URL de imagen como fallida para evitar peticiones repetidas
        /// </summary>
        /// <param name="url">URL de la imagen</param>
        public static void MarkImageAsFailed(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return;
            // Marking a URL again overwrites its time and restarts its 30-minute window.
            _errorCache[url] = DateTime.Now;
        }
    }
}
