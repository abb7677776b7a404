/*
 * Registers services via the web module, builds the app, initializes modules with its provider,
 * wires the pipeline and runs.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.BeamInfoManagement.Web;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<BeamInfoManagementWebModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);
BeamInfoManagementWebModule.ConfigurePipeline(app);
await app.RunAsync();
