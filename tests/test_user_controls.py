"""The four user controls, hosted and handled by the example page Default.aspx."""
import os
import re

PAGE = "Default.aspx"


def row(html, control, file_name):
    """Returns the name prefix of the row of control's list that shows file_name."""
    match = re.search(r'name="(%s\$repWishList\$ctl\d+)\$btnDelete"[^>]*>\s*</td>\s*<td>\s*%s</td>'
                      % (re.escape(control), re.escape(file_name)), html)
    assert match, file_name + " is not listed"
    return match.group(1)


def place(path, *names):
    for name in names:
        with open(os.path.join(path, name), "w") as file:
            file.write(name)


def test_upload_control_saves_a_zip_and_the_list_shows_it(browser, folder):
    path = folder("Import")
    browser.get(PAGE)
    html = browser.post({"Upload$UploadButton": "上传", "Upload$CheckUploadOperator": "on"},
                        {"Upload$FileUpload1": ("new.zip", b"zip data")})
    assert os.listdir(path) == ["new.zip"]
    assert "UploadFiled: new.zip, UploadOperator=True, ReconveImport=False" in html
    row(html, "ImportList", "new.zip")
    assert "alert('上传文件成功!');top.HidenWait();" in html


def test_upload_control_refuses_other_files_and_an_empty_choice(browser, folder):
    path = folder("Import")
    for chosen, alert in (("notes.txt", "请先选择合适的文件!"), ("", "请先选择上传文件")):
        browser.get(PAGE)
        html = browser.post({"Upload$UploadButton": "上传"}, {"Upload$FileUpload1": (chosen, b"data")})
        assert "alert('%s');top.HidenWait();" % alert in html
        assert os.listdir(path) == []


def test_list_control_lists_only_the_zip_files_and_hands_them_to_the_upload_control(browser, folder):
    place(folder("Import"), "a.zip", "b.txt")
    html = browser.get(PAGE)
    row(html, "ImportList", "a.zip")
    assert "b.txt" not in html
    assert 'value="a.zip"' in re.search(r'<input [^>]*name="Upload\$TextBox1"[^>]*>', html).group(0)


def test_list_control_hands_a_row_command_to_the_page(browser, folder):
    place(folder("Import"), "a.zip")
    prefix = row(browser.get(PAGE), "ImportList", "a.zip")
    html = browser.post({prefix + "$btnToWishList": "导入"})
    assert "DateItemCommand: Import a.zip" in html


def test_both_lists_delete_a_row_file(browser, folder):
    for control, kind in (("ImportList", "Import"), ("DownloadList", "ExportSelectedData")):
        path = folder(kind)
        place(path, "a.zip", "b.zip")
        prefix = row(browser.get(PAGE), control, "a.zip")
        html = browser.post({prefix + "$btnDelete.x": "1", prefix + "$btnDelete.y": "1"})
        assert os.listdir(path) == ["b.zip"]
        assert "a.zip" not in html
        row(html, control, "b.zip")


def test_checkbox_list_reports_the_row_file_and_its_check_box(browser, folder):
    place(folder("ExportSelectedData"), "e1.zip", "e2.zip")
    for file_name, ticked in (("e1.zip", True), ("e2.zip", False)):
        prefix = row(browser.get(PAGE), "DownloadList", file_name)
        fields = {prefix + "$btnToWishList": "文件下载"}
        if ticked:
            fields[prefix + "$chkIsRecovery"] = "on"
        html = browser.post(fields)
        assert "DateItemCommand: ExportSelectedData %s, IsCheckBoxChecked=%s" % (file_name, ticked) in html


def test_header_button_click_reaches_the_page(browser):
    browser.get(PAGE)
    assert '<span id="Message">DataExchangeButtonClick</span>' in browser.post({"Header$ButDataExchange": "系统备份"})
