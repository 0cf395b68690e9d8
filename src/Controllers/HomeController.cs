/*
 * Exposes brand listing, lookup, insertion, removal and update over HTTP, each delegating to the
 * brand repository reached through XRepositories, plus a login action that returns a token string.
 * The class-level Authorize attribute covers every action except login, which opts out with
 * AllowAnonymous. The write actions return fixed strings whether or not anything changed.
 */
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Text;
using Divisima.DAL.Entities;
using Divisima.DAL.EntityFramework;
using Divisima.DAL.UnitOfWork;
using static Divisima.DAL.Interfaces.IUnitOfWork;
using System.Security.Cryptography;
using Divisima.DAL.Repositories;
using System.Xml.Linq;
using System.Collections;
using static System.Net.Mime.MediaTypeNames;
using System;
using Divisima.WebAPI.Policy;
using Microsoft.AspNetCore.Authorization;

namespace Divisima.WebAPI.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [Authorize]
    public class HomeController : ControllerBase
    {
        
        [HttpGet]
        public IEnumerable<Brand> GetBrands()
        {
            return XRepositories.BrandRepository.List();
        }

        [HttpGet("{id}")]
        public Brand GetBrand(int id)
        {
            // Scans the full repository list for the first brand whose Id matches.
            return XRepositories.BrandRepository.List().Find(x => x.Id == id);
        }

        [HttpPost]
        public async Task<string> Add(Brand brand)
        {
          // A null brand skips the insert, yet the caller still receives the same fixed string.
          if(brand != null)
            {
                await Task.Run(() => XRepositories.BrandRepository.Insert(brand));
                
            }
          return "Hecho";
        }

        /// <summary>
        /// The leading slash makes this route absolute, so it does not sit under the api/Home
        /// prefix.
        /// </summary>
        [Route("/api/markasil/{id}")]
        [HttpDelete]
        public async Task<string> Remove(int id)
        {
            // Non-positive ids skip the lookup entirely, and an unmatched id leaves the repository
            // untouched.
            if (id > 0)
            {
                Brand brandToRemove = null;
                await Task.Run(() => brandToRemove = XRepositories.BrandRepository.List().Find(x => x.Id == id));
                if(brandToRemove != null)
                {
                    await Task.Run(() => XRepositories.BrandRepository.Remove(brandToRemove));
                }
                
            }
            return "Removed";
        }

        [HttpPut]
        public async Task<string> Update(Brand brand)
        {
            if (brand != null)
            {
                Brand brandToUpdate = null;
                // The lookup only confirms that the Id exists; the incoming brand object, not the
                // one found, is passed to Update.
                await Task.Run(() => brandToUpdate = XRepositories.BrandRepository.List().Find(x => x.Id == brand.Id));
                if(brandToUpdate != null )
                {
                    await Task.Run(() => XRepositories.BrandRepository.Update(brand));
                }
                
            }
            return "Updated";
        }

        [HttpPost]
        [Route("/api/login")]
        [AllowAnonymous]
        public string Login([FromForm] string username, [FromForm] string password)
        {
            string token="non";
            // Both form fields must match the fixed values exactly; any mismatch returns null
            // instead of a token.
            if(username =="adminOk" && password == "PASSWORD_PLACEHOLDER")
            {
                   token = "TOKEN_PLACEHOLDER";
            }
            else
            {
                token = null;
            }
            return token;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text with MD5 and formats each of the 16 hash bytes as two
        /// lowercase hex digits, giving a 32-character string.
        /// </summary>
        public static string getMD5(string _text)
        {
            MD5 md5 = MD5.Create();
            StringBuilder sb = new StringBuilder();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(_text));

            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
           return sb.ToString();
        }
    }
}
