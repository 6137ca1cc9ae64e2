using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.OpenApi.Models;

namespace AllMiniChallengesWebService
{
    /// <summary>
    /// Registers MVC controllers, a CORS policy and Swagger, then orders the middleware pipeline.
    /// </summary>
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();

            //Add CORS policy to allow all origins
            services.AddCors(options => 
            {
                // Allows any origin, header and method, so browser pages from any site can call
                // every endpoint.
                options.AddPolicy("CorsPolicy",
                    builder => builder.AllowAnyOrigin()
                    .AllowAnyHeader()
                   .AllowAnyMethod());
            });

            services.AddSwaggerGen(c =>
            {
                // The "v1" name must match the path segment in the SwaggerEndpoint URL below, or
                // the UI finds no document.
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "AllMiniChallengesWebService", Version = "v1" });
            });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Swagger JSON and UI are served only in the Development environment.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
                app.UseSwagger();
                app.UseSwaggerUI(c => c.SwaggerEndpoint("/swagger/v1/swagger.json", "AllMiniChallengesWebService v1"));
            }

            // UseCors is placed before UseRouting and UseEndpoints so the policy applies to every
            // controller response.
            app.UseCors("CorsPolicy");

            app.UseRouting();

            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
    }
}
