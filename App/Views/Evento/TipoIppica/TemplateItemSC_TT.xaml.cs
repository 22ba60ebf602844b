using App.Interfaces;
using static SharedLayer.BusinessLogic.Enumeration.Tipo;
using SharedLayer.Models;
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.Evento.TipoIppica
{
    using Carrello = SharedLayer.BusinessLogic.Enumeration.Tipo.Carrello;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml")]
    public class TemplateItemSC_TT : ViewCell
    {
        [System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EventoItem itemEvento1;
        [System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EventoItem itemEvento2;

        public TemplateItemSC_TT()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        public TemplateItemSC_TT(CorsaModel corsa, IView view, Carrello tipoCarrello)
        {
            try
            {
                InitializeComponent();
                this.itemEvento1.Corsa = corsa;
                this.itemEvento1.View = view;
                this.itemEvento1.TipoCarrello = tipoCarrello;
                this.itemEvento2.Corsa = corsa;
                this.itemEvento2.View = view;
                this.itemEvento2.TipoCarrello = tipoCarrello;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled &&
                global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery
                {
                    AssemblyName = typeof(TemplateItemSC_TT).GetTypeInfo().Assembly.GetName(),
                    ResourcePath = "Views/Evento/TipoIppica/TemplateItemSC_TT.xaml",
                    Instance = (global::App.Views.Evento.TipoIppica.TemplateItemSC_TT)this
                }))
            {
                __InitComponentRuntime();
                return;
            }
            if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider?.Invoke(GetType()) != null)
            {
                __InitComponentRuntime();
                return;
            }
            global::Xamarin.Forms.ColumnDefinition __column1 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__column1, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 9, 18);
            global::Xamarin.Forms.ColumnDefinition __column2 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__column2, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 10, 18);
            global::Xamarin.Forms.RowDefinition __row1 = new global::Xamarin.Forms.RowDefinition();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__row1, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 13, 18);
            global::Xamarin.Forms.RowDefinition __row2 = new global::Xamarin.Forms.RowDefinition();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__row2, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 14, 18);
            global::Xamarin.Forms.Xaml.BindingExtension __binding1 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__binding1, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 17, 86);
            global::Xamarin.Forms.Xaml.BindingExtension __binding2 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__binding2, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 17, 106);
            global::App.Views.Evento.TipoIppica.EventoItem itemEvento1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(itemEvento1 = new global::App.Views.Evento.TipoIppica.EventoItem(), new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 17, 14);
            global::Xamarin.Forms.Xaml.BindingExtension __binding3 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__binding3, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 18, 86);
            global::Xamarin.Forms.Xaml.BindingExtension __binding4 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__binding4, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 18, 106);
            global::App.Views.Evento.TipoIppica.EventoItem itemEvento2;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(itemEvento2 = new global::App.Views.Evento.TipoIppica.EventoItem(), new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 18, 14);
            global::Xamarin.Forms.Xaml.BindingExtension __binding5 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__binding5, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 19, 55);
            global::Xamarin.Forms.Xaml.StaticResourceExtension __staticresource1 = new global::Xamarin.Forms.Xaml.StaticResourceExtension();
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__staticresource1, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 19, 87);
            global::Xamarin.Forms.BoxView __boxview1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(__boxview1 = new global::Xamarin.Forms.BoxView(), new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 19, 14);
            global::Xamarin.Forms.Grid grid1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(grid1 = new global::Xamarin.Forms.Grid(), new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 7, 2);
            global::App.Views.Evento.TipoIppica.TemplateItemSC_TT tempItem;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(tempItem = this, new global::System.Uri("Views\\Evento\\TipoIppica\\TemplateItemSC_TT.xaml" + ";assembly=" + "App.NORLEREX", System.UriKind.Relative), 2, 2);
            var nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope((global::Xamarin.Forms.BindableObject)tempItem) ?? new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope((global::Xamarin.Forms.BindableObject)tempItem, (global::Xamarin.Forms.Internals.INameScope)nameScope);
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("itemEvento1", (global::App.Views.Evento.TipoIppica.EventoItem)(itemEvento1));
            if (((global::Xamarin.Forms.Element)itemEvento1).StyleId == null)
                ((global::Xamarin.Forms.Element)itemEvento1).StyleId = "itemEvento1";
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("itemEvento2", (global::App.Views.Evento.TipoIppica.EventoItem)(itemEvento2));
            if (((global::Xamarin.Forms.Element)itemEvento2).StyleId == null)
                ((global::Xamarin.Forms.Element)itemEvento2).StyleId = "itemEvento2";
            ((global::App.Views.Evento.TipoIppica.TemplateItemSC_TT)(tempItem)).itemEvento1 = itemEvento1;
            ((global::App.Views.Evento.TipoIppica.TemplateItemSC_TT)(tempItem)).itemEvento2 = itemEvento2;
            {
                ((global::Xamarin.Forms.BindableObject)grid1).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(7, 0, 7, 0));
                ((global::Xamarin.Forms.BindableObject)grid1).SetValue(global::Xamarin.Forms.Grid.ColumnSpacingProperty, 5d);
                ((global::Xamarin.Forms.BindableObject)grid1).SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 35d);
                ((global::Xamarin.Forms.BindableObject)__column1).SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.ColumnDefinition>)((global::Xamarin.Forms.BindableObject)grid1).GetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty)).Add(__column1);
                ((global::Xamarin.Forms.BindableObject)__column2).SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.ColumnDefinition>)((global::Xamarin.Forms.BindableObject)grid1).GetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty)).Add(__column2);
                ((global::Xamarin.Forms.BindableObject)__row1).SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.RowDefinition>)((global::Xamarin.Forms.BindableObject)grid1).GetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty)).Add(__row1);
                ((global::Xamarin.Forms.BindableObject)__row2).SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("0.5"));
                ((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.RowDefinition>)((global::Xamarin.Forms.BindableObject)grid1).GetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty)).Add(__row2);
                ((global::Xamarin.Forms.BindableObject)itemEvento1).SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                ((global::Xamarin.Forms.BindableObject)itemEvento1).SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                __binding1.Path = ".";
                var __bind_1 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__binding1).ProvideValue(null);
                ((global::Xamarin.Forms.BindableObject)itemEvento1).SetBinding(global::App.Views.Evento.TipoIppica.EventoItem.ModelProperty, __bind_1);
                __binding2.Path = "Evento1";
                var __bind_2 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__binding2).ProvideValue(null);
                ((global::Xamarin.Forms.BindableObject)itemEvento1).SetBinding(global::Xamarin.Forms.BindableObject.BindingContextProperty, __bind_2);
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)grid1.Children).Add(itemEvento1);
                ((global::Xamarin.Forms.BindableObject)itemEvento2).SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                ((global::Xamarin.Forms.BindableObject)itemEvento2).SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                __binding3.Path = ".";
                var __bind_3 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__binding3).ProvideValue(null);
                ((global::Xamarin.Forms.BindableObject)itemEvento2).SetBinding(global::App.Views.Evento.TipoIppica.EventoItem.ModelProperty, __bind_3);
                __binding4.Path = "Evento2";
                var __bind_4 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__binding4).ProvideValue(null);
                ((global::Xamarin.Forms.BindableObject)itemEvento2).SetBinding(global::Xamarin.Forms.BindableObject.BindingContextProperty, __bind_4);
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)grid1.Children).Add(itemEvento2);
                ((global::Xamarin.Forms.BindableObject)__boxview1).SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                ((global::Xamarin.Forms.BindableObject)__boxview1).SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 2);
                __binding5.Path = "Separator";
                var __bind_5 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)__binding5).ProvideValue(null);
                ((global::Xamarin.Forms.BindableObject)__boxview1).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, __bind_5);
                __staticresource1.Key = "LightGrayColor";
                global::Xamarin.Forms.Xaml.StaticResourceExtension btn = __staticresource1;
                var __svp = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
                __svp.Add(typeof(global::Xamarin.Forms.Xaml.IProvideValueTarget), new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[] { __boxview1, grid1, tempItem, }, global::Xamarin.Forms.VisualElement.BackgroundColorProperty, nameScope));
                __svp.Add(typeof(global::Xamarin.Forms.Xaml.IReferenceProvider), 
                    new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(new object[]
                    { __boxview1, grid1, tempItem }, global::Xamarin.Forms.VisualElement.BackgroundColorProperty,
                            nameScope));
                var __nsResolver = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
                __nsResolver.Add("", "http://xamarin.com/schemas/2014/forms");
                __nsResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                __nsResolver.Add("tipoippica", "clr-namespace:App.Views.Evento.TipoIppica");
                __svp.Add(typeof(global::Xamarin.Forms.Xaml.IXamlTypeResolver), new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver(__nsResolver, typeof(global::App.Views.Evento.TipoIppica.TemplateItemSC_TT).GetTypeInfo().Assembly));
                __svp.Add(typeof(global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider(new global::Xamarin.Forms.Xaml.XmlLineInfo(19, 87)));
                var __value_61 = ((global::Xamarin.Forms.Xaml.IMarkupExtension)btn).ProvideValue(__svp);
                ((global::Xamarin.Forms.VisualElement)__boxview1).BackgroundColor = (global::Xamarin.Forms.Color)__value_61;
                ((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)grid1.Children).Add(__boxview1);
                tempItem.View = grid1;
                return;
            }
        }

        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<TemplateItemSC_TT>(this, typeof(TemplateItemSC_TT));
            itemEvento1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Views.Evento.TipoIppica.EventoItem>(this, "itemEvento1");
            itemEvento2 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::App.Views.Evento.TipoIppica.EventoItem>(this, "itemEvento2");
        }
    }
}
