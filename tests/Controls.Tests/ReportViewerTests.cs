using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

/// <summary>The ReportViewer stand-in as the print screens call it, with a report embedded here (rptTest.rdlc).</summary>
public class ReportViewerTests
{
    const string Rdlc = "Controls.Tests.rptTest.rdlc";

    static DataTable Lines(int n)
    {
        var dt = new DataTable("dsTest_tblLines");
        dt.Columns.Add("序号");
        dt.Columns.Add("产品名称");
        dt.Columns.Add("数量");
        dt.Columns.Add("组号");
        for (int i = 1; i <= n; i++)
            dt.Rows.Add(i.ToString(), "产品" + i, (i * 2).ToString(), "1");
        return dt;
    }

    [Fact]
    public void RenderWritesEachPageAsAMetafileTheProgramCanReadBack()
    {
        var report = new LocalReport();
        report.ReportEmbeddedResource = Rdlc;
        report.DataSources.Clear();
        report.SetParameters(new[] { new ReportParameter("customername", "华星公司"), new ReportParameter("remark", "备注") });
        report.DataSources.Add(new ReportDataSource("dsTest_tblLines", Lines(120)));
        report.Refresh();

        var streams = new List<Stream>();
        Warning[] warnings;
        report.Render("Image", "<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>8.5in</PageWidth>  <PageHeight>11in</PageHeight>  <MarginTop>0in</MarginTop>  <MarginLeft>0in</MarginLeft>  <MarginRight>0in</MarginRight>  <MarginBottom>0in</MarginBottom></DeviceInfo>",
            (name, ext, enc, mime, seek) => { var s = new MemoryStream(); streams.Add(s); return s; }, out warnings);

        Assert.Equal(3, streams.Count);     // 120 rows of 0.2in on 11in pages
        Assert.Empty(warnings);
        streams[2].Position = 0;
        using (var page = new Metafile(streams[2]))
        using (var paper = new System.Drawing.Bitmap(817, 1057))
        using (var g = System.Drawing.Graphics.FromImage(paper))
        {
            Assert.Equal(817, page.Width);
            g.Clear(System.Drawing.Color.White);
            g.DrawImage(page, 0, 0, 817, 1057);
            Assert.Equal(255, paper.GetPixel(0, 1050).R);                   // the last page's foot stays white ...
            Assert.Equal(0, paper.GetPixel(0, 30).R);                       // ... and the table's left border is black
        }
    }

    [Fact]
    public void AParameterOrDataSourceTheReportDoesNotDeclareIsRefused()
    {
        var report = new LocalReport();
        report.ReportEmbeddedResource = Rdlc;
        var ex = Assert.Throws<ArgumentException>(() => report.SetParameters(new[] { new ReportParameter("RefoName", "x") }));
        Assert.Contains("RefoName", ex.Message);

        report.SetParameters(new[] { new ReportParameter("customername", "x") });
        report.DataSources.Add(new ReportDataSource("dsOther_tbl", Lines(1)));
        Assert.Throws<InvalidOperationException>(() => report.Refresh());

        report.DataSources.Clear();
        Assert.Throws<InvalidOperationException>(() => report.Refresh());   // the declared data set has no source
    }

    [Fact]
    public void AMissingRequiredParameterIsRefused()
    {
        var report = new LocalReport();
        report.ReportEmbeddedResource = Rdlc;
        report.DataSources.Add(new ReportDataSource("dsTest_tblLines", Lines(1)));
        var ex = Assert.Throws<InvalidOperationException>(() => report.Refresh());
        Assert.Contains("customername", ex.Message);
    }

    [Fact]
    public void TheViewerShowsTheParametersAndTheRowsOfTheReport()
    {
        Ui.Run(() =>
        {
            var f = new Form();
            var viewer = new ReportViewer { Dock = DockStyle.Fill };
            f.Controls.Add(viewer);
            f.Show();
            viewer.Reset();
            viewer.LocalReport.ReportEmbeddedResource = Rdlc;
            viewer.LocalReport.SetParameters(new[] { new ReportParameter("customername", "华星公司") });
            var rds = new ReportDataSource();
            rds.Name = "dsTest_tblLines";
            rds.Value = Lines(4);
            viewer.LocalReport.DataSources.Add(rds);
            viewer.RefreshReport();

            var grids = viewer.Controls.OfType<DataGridView>().ToList();
            var parameters = grids.Single(g => g.Columns.Contains("参数"));
            var rows = grids.Single(g => g != parameters);
            Assert.Equal("华星公司", parameters.Rows[0].Cells["值"].Value);
            Assert.Equal("备注", parameters.Rows[1].Cells["参数"].Value);
            Assert.Equal(4, rows.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Equal(new[] { "序号", "产品名称", "数量" }, rows.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
            Assert.Equal("产品3", rows.Rows[2].Cells["产品名称"].Value);
        });
    }
}
