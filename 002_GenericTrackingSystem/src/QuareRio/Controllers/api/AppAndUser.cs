/*
 * Holds an application record together with a user GUID as a plain data carrier with two settable
 * properties and no behavior of its own.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Datagrid;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System;
using System.Security.Cryptography;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class AppAndUser
    {
        public ZENDALIXApplication zendaLixApplication { get; set; }
        public Guid UserGuid { get; set; }
    }
}
