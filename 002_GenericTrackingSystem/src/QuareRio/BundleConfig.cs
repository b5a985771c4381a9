/*
 * Registers the site's script and style bundles under virtual paths that views use to render their
 * tags. Application_Start calls it with the global bundle table. Each Add pairs one virtual path
 * with the files behind it, and the optimization switch set first decides whether those files are
 * served combined or one by one.
 */
using System;
using System.Web.Optimization;

namespace QuareRio
{
    public static class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            Console.WriteLine("Mode=Debug");
            // This overrides the web.config debug setting. With it off, each bundle renders one
            // tag per included file and no minify transform runs. Setting it true turns on
            // concatenation and minification for the ScriptBundle and StyleBundle entries.
            BundleTable.EnableOptimizations = false;

            // The optimization flag above is already set by the time this throws.
            if (bundles == null)
                throw new ArgumentNullException(nameof(bundles));

            // Shared Scripts
            bundles.Add(new ScriptBundle("~/bundles/modernizr")
                .Include("~/Scripts/modernizr-*"));

            // A plain Bundle has no minify transform, which fits these files because they are
            // already minified.
            bundles.Add(new Bundle("~/bundles/dataTables")
                .Include(
                    "~/Content/DataTables/dataTables.min.js",
                    "~/Content/DataTables/dataTables.bootstrap5.min.js"
                ));

            // {version} matches the version number in a file name and * matches any suffix, so a
            // package upgrade keeps these paths valid. Names that pin a version, such as the
            // jQuery UI file, must be edited by hand.
            bundles.Add(new Bundle("~/bundles/jquery_bootstrap5")
                .Include(
                    "~/Scripts/modernizr-*",
                    "~/Scripts/jquery-{version}.js",
                    "~/Scripts/jquery-ui-1.13.2.js",
                    "~/Scripts/jquery.multiselect.js",
                    "~/Scripts/font-awesome.js",
                    "~/Scripts/resources.js",
                    "~/Scripts/toastr.js",
                    "~/Scripts/site.js",
                    "~/Scripts/propCalcAction.js",
                    "~/Scripts/spin.js",
                    "~/Scripts/ladda.js",
                    "~/Scripts/bootbox.js",
                    "~/Scripts/jquery.hoverIntent.min.js", 
                    "~/Scripts/generate-pdf.js",     // PDF generation script
                    "~/Scripts/html2pdf.bundle.min.js",  // For client-side PDF generation
                    "~/Scripts/pdf-lib.min.js"
                    ));

            bundles.Add(new ScriptBundle("~/bundles/custom")
                .Include(
                    "~/Scripts/validations.js",
                    "~/Scripts/math.js"
                ));

            // These grid scripts sit under one path, so a page that renders this bundle gets all
            // of them together.
            bundles.Add(new ScriptBundle("~/bundles/datagrid")
                .Include(
                    "~/Scripts/datagrid/datagridValidation.js",
                    "~/Scripts/datagrid/datagridRenderers.js",
                    "~/Scripts/datagrid/datagridColumnFilters.js",
                    "~/Scripts/datagrid/datagridControlFactory.js",
                    "~/Scripts/datagrid/datagridInlineEditor.js",
                    "~/Scripts/datagrid/datagridFooter.js",
                    "~/Scripts/datagrid/datagridModal.js",
                    "~/Scripts/datagrid/datagridComponent.js"));

            // StyleBundle minifies only while optimizations are on. The combined output is then
            // served from ~/Content/, so relative url() references resolve from there instead of
            // from each file's own folder.
            bundles.Add(new StyleBundle("~/Content/bootstrap_Version4")
                .Include(
                    "~/Content/themes/base/jquery-ui.css",
                    "~/Content/bootstrap.css",
                    "~/Content/Vendors/fontawesome/web-fonts-with-css/css/fontawesome-all.css",
                    "~/Content/global.css",
                    "~/Content/DataTables/dataTables.css",
                    "~/Content/DataTables/DataTables-1.13.6/css/jquery.dataTables.css",
                    "~/Content/jquery.multiselect.css",
                    "~/Content/toastr.css",
                    "~/Content/Site.css",
                    "~/Content/datagrid-v2.css",
                    "~/Content/ladda-themeless.min.css"
                ));
        }


    }
}
