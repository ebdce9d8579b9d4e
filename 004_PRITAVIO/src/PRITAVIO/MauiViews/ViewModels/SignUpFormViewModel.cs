/*
 * Creates one SignUpFormModel in the constructor and exposes it for a sign-up form to bind to.
 */
using PritaVio.MauiViews.ViewModels.Base;
using Microsoft.Maui.Controls;
using PritaVio.MauiViews.Models;

namespace PritaVio.MauiViews.ViewModels
{
    public class SignUpFormViewModel
    {

        public SignUpFormViewModel()
        {
            SignUpFormModel = new SignUpFormModel();
        }

        public SignUpFormModel SignUpFormModel { get; set; }
    }


}
