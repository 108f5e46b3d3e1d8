"""Drives the site served by test.sh over HTTP as a browser does: GET a page, then POST its form
back with the page's hidden fields (__VIEWSTATE, __EVENTVALIDATION)."""
import os
import re

import pytest
import requests

SITE_URL = os.environ.get("SITE_URL", "http://127.0.0.1:8081/")
SITE_DIR = os.environ.get("SITE_DIR", "src")


class Browser:
    def __init__(self):
        self.session = requests.Session()
        self.html = ""

    def get(self, page):
        self.page = page
        return self.answer(self.session.get(SITE_URL + page, timeout=300))

    def post(self, fields, files=None):
        data = dict(re.findall(r'<input type="hidden" name="([^"]+)" id="[^"]*" value="([^"]*)"', self.html))
        data.update(fields)
        return self.answer(self.session.post(SITE_URL + self.page, data=data, files=files, timeout=300))

    def answer(self, response):
        assert response.status_code == 200, response.text
        self.html = response.text
        return self.html


@pytest.fixture
def browser():
    return Browser()


@pytest.fixture
def folder():
    """Returns the path of DataExchange/<name> in the served site, emptied."""
    def folder(name):
        path = os.path.join(SITE_DIR, "DataExchange", name)
        os.makedirs(path, exist_ok=True)
        for file in os.listdir(path):
            os.remove(os.path.join(path, file))
        return path
    return folder
