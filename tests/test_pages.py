import os

UPLOAD = "UpLoad.aspx?DataExchangeKind=Import"


def test_upload_page_saves_the_posted_file(browser, folder):
    path = folder("Import")
    browser.get(UPLOAD)
    html = browser.post({"UploadButton": "上传"}, {"File": ("backup.zip", b"zip data")})
    assert "alert('上传文件成功!')" in html
    with open(os.path.join(path, "backup.zip"), "rb") as saved:
        assert saved.read() == b"zip data"


def test_upload_page_refuses_other_files_and_an_empty_choice(browser, folder):
    path = folder("Import")
    for chosen, alert in (("page.aspx", "请先选择合适的文件!"), ("", "请先选择上传文件")):
        browser.get(UPLOAD)
        html = browser.post({"UploadButton": "上传"}, {"File": (chosen, b"data")})
        assert "alert('%s')" % alert in html
        assert os.listdir(path) == []


def test_download_and_log_pages_answer_with_their_empty_form(browser):
    for page in ("Download.aspx", "LogView.aspx"):
        assert '<form method="post" action="%s" id="form1">' % page in browser.get(page)
